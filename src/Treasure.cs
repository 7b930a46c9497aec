/*
 * Stores a treasure's remaining health as a plain public counter.
 */
using UnityEngine;

public class Treasure : MonoBehaviour
{
    public int TreasureHealth;
}
