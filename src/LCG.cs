using System;
using UnityEngine;

public class LCG
{
    public static Vector2 GenerateBlockLocalRandomPos(int chunkX, int chunkZ, int blockX, int blockZ)
    {
        int num = ((((chunkX ^ chunkZ) ^ blockX) ^ blockZ) ^ seed);
        num = num * 0x41c64e6d + 0x3039;
        return new Vector2((float)num * 2.328306E-10f, (float)((num * 0x41c64e6d) + 0x3039) * 2.328306E-10f);
    }

    public static int RandomDepth(int chunkX, int chunkZ, int blockX, int blockZ)
    {
        int num = ((((chunkX ^ chunkZ) ^ blockX) ^ blockZ) ^ seed);
        return ((num * 0x41c64e6d) + 0x3039);
    }

    public static void SetSeed(int newSeed)
    {
        seed = newSeed;
    }

    public static int UpdateLCG
    {
        get
        {
            updateLCG = (updateLCG * 0x41c64e6d) + 0x3039;
            return updateLCG;
        }
    }

    private static int updateLCG = new System.Random((int)DateTime.Now.Ticks).Next();
    private const float INV_MAX_INT = 2.328306E-10f;
    private const int lcg_a = 0x41c64e6d;
    private const int lcg_b = 0x3039;
    private static int seed;
}
