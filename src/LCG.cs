/*
 * Gives repeatable pseudo-random values from block coordinates and a global seed, plus a running
 * generator that changes with each read.
 */
using System;
using UnityEngine;

public class LCG
{
    public static Vector2 GenerateBlockLocalRandomPos(int chunkX, int chunkZ, int blockX, int blockZ)
    {
        // Coordinates are XORed with the seed and put through one linear congruential step, with
        // int arithmetic wrapping on overflow.
        int num = ((((chunkX ^ chunkZ) ^ blockX) ^ blockZ) ^ seed);
        num = num * lcg_a + lcg_b;
        // The second value is one more step. Multiplying by INV_MAX_INT maps each int to roughly
        // -0.5 to 0.5.
        return new Vector2(num * INV_MAX_INT, ((num * lcg_a) + lcg_b) * INV_MAX_INT);
    }

    public static int RandomDepth(int chunkX, int chunkZ, int blockX, int blockZ)
    {
        int num = ((((chunkX ^ chunkZ) ^ blockX) ^ blockZ) ^ seed);
        return ((num * lcg_a) + lcg_b);
    }

    public static void SetSeed(int newSeed)
    {
        seed = newSeed;
    }

    public static int UpdateLCG
    {
        get
        {
            updateLCG = (updateLCG * lcg_a) + lcg_b;
            return updateLCG;
        }
    }

    /// <summary>
    /// Seeded from the clock, so UpdateLCG changes from run to run, while the seeded block
    /// functions repeat.
    /// </summary>
    private static int updateLCG = new System.Random((int)DateTime.Now.Ticks).Next();
    private const float INV_MAX_INT = 2.328306E-10f;
    private const int lcg_a = 0x41c64e6d;
    private const int lcg_b = 0x3039;
    private static int seed;
}
