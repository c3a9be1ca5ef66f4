/*
 * Static fields hold the current level and player health, which every script reads and writes
 * without an instance.
 */
using UnityEngine;


public class GlobalVariable : MonoBehaviour
{
    static public int currentLevel=1;
    static public float playerHealth=100;
}
