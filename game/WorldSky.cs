/*
 * Shared game-wide flags plus helpers that find a camera by name and choose which powerups, traps
 * and enemies are unlocked from the grass percentage reported by GameState. Each unlock list grows
 * in threshold order and stops at the first threshold not yet reached.
 */
using System;
using UnityEngine;

public static class WorldSky
{
    [NonSerialized] public static int SpawnEnemies = 0;
    [NonSerialized] public static bool IsOnTutorial = false;
    
    public static Camera GetCamera(string name)
    {
        Camera[] allCameras = Camera.allCameras;
        foreach (Camera camera in allCameras)
            if (camera.name == name)
                return camera;
        return null;
    }

    public static UnityScript.Lang.Array GetAvailablePowerups()
    {
        string[] powerUps = GameState.GetPowerUps();
        float grassPercentage = GameState.GetGrassPercentage();
        UnityScript.Lang.Array list = new UnityScript.Lang.Array();
        int index = 0;
        // Thresholds run 5, 15, 25 and so on up to 85 percent, one per powerup; at 20 percent the
        // loop adds the first two, then breaks at 25.
        for (int i = 1; i < 19; i += 2)
        {
            if (!(grassPercentage < i * 5))
                list.Add(powerUps[index]);
            else break;
            index++;
        }
        return list;
    }

    public static UnityScript.Lang.Array GetAvailableTraps()
    {
        string[] traps = GameState.GetTraps();
        float grassPercentage = GameState.GetGrassPercentage();
        UnityScript.Lang.Array list = new UnityScript.Lang.Array();
        int index = 0;
        // Thresholds are 10, 30, 50 and 70; at 35 percent two traps are returned.
        for (int i = 10; i <= 70; i += 20)
        {
            if (!(grassPercentage < i))
                list.Add(traps[index]);
            else break;
            index++;
        }
        return list;
    }

    public static UnityScript.Lang.Array GetAvailableEnemies()
    {
        // Enemy ids in unlock order: the first is always added, the next four at 20, 40, 60 and 80
        // percent, and the last at 90.
        int[] enemyOrder = {0, 1, 5, 3, 2, 4};
        float grassPercentage = GameState.GetGrassPercentage();
        UnityScript.Lang.Array list = new UnityScript.Lang.Array();
        list.Add(enemyOrder[0]);
        int index = 1;
        for (int i = 20; i <= 80; i += 20)
        {
            if (!(grassPercentage < i))
                list.Add(enemyOrder[index]);
            else break;
            index++;
        }
        if (!(grassPercentage < 90.0))
            list.Add(enemyOrder[5]);
        return list;
    }
}
