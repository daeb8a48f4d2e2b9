/*
 * Tracks a bully's health and lowers it by each attack's damage, with no floor.
 */
using UnityEngine;

public class BullyVictimAI : MonoBehaviour
{
    public float health = 1;

    public void GetAttacked(string attack, float damage, QuestManager manager)
    {
        health -= damage;
    }
}
