/*
 * Static entry points that the GameEngine MonoBehaviour calls from Unity's Awake, Start and
 * Update. Awake loads the config tables and sets screen and application options once. Each Update
 * advances timers, pumps the network and periodically frees memory.
 */
using System;
using UnityEngine;
using pb;

public static class GameController
{
    private static bool bAwaked = false;
    static private bool bStarted = false;
    static float deltaTime;
    static int frameFreq = 600;
    public static void Awake()
    {
        // bAwaked limits the config loading and screen setup to the first call, while
        // UIManager.AddRoot below still runs on every call.
        if (!bAwaked)
        {
            bAwaked = true;
            GameParameter.init();
            BuildConfig.Init();
            OwnShipConfig.Init();
            MonsterShipConfig.Init();
            SkillConfig.Init();
            LevelBufConfig.Init();
            ChapterConfig.Init();
            CardsConfig.Init();
            MotherShipConfig.Init();
            MotherShipEquipConfig.Init();
            TechConfig.Init();
            PlayerSkillConfig.Init();
            ItemConfig.Init();
            ShipUpdateConfig.Init();
            PlayerConfig.Init();
            ModelShipConfig.Init();
            GuideCfg.Init();
            EnergyConfig.Init();
            MissionRewardConfig.Init();
            FightBufConfig.Init();
            VipConfig.Init();
            RechargeConfig.Init();
            RechargRewardsConfig.Init();
            // Only the two landscape orientations may auto-rotate, and runInBackground keeps the
            // game updating while it is not focused.
            Screen.autorotateToLandscapeLeft = true;
            Screen.autorotateToLandscapeRight = true;
            Screen.autorotateToPortrait = false;
            Screen.autorotateToPortraitUpsideDown = false;
            Application.runInBackground = true;
            LayerType.init();
            Play800Interaction.getInstance().Init();
        }
        UIManager.AddRoot();
    }

    public static void Start()
    {
        if (!bStarted)
        {
            bStarted = true;
        }
    }

    public static void Update()
    {
        deltaTime = Time.deltaTime;
        TimerManager.Update(deltaTime);
        NetService.Update();

        // Every frameFreq (600) frames, unused assets are unloaded and a garbage collection is
        // forced; at 60 fps that is about every 10 seconds.
        if (Time.frameCount % frameFreq == 0)
        {
            Resources.UnloadUnusedAssets();
            GC.Collect();
        }
    }

    public static void LateUpdate()
    {
    }
}
