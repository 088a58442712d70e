using UnityEngine;
using System.Collections.Generic;

namespace b
{
    /// <summary>
    /// Plays a battle in the Fight scene: one action of the battle content every actionTime
    /// seconds, with ship bars, damage numbers and skill names on BattleWordPanel, then the win or
    /// lose window. The Show methods pick the battle before the scene loads.
    /// </summary>
    public class BattlePlay : MonoBehaviour
    {
        /// <summary>
        /// The split view: each side's bars sit in the panel's fixed slots, one per locIndex.
        /// </summary>
        public static CameraType nowCameraType = CameraType.SplitCamera;

        /// <summary>
        /// Where the result window returns to: the campaign map after a stage, the main city
        /// after a replay, the story screen after the opening battle.
        /// </summary>
        public static SceneManager.Scenes backScene = SceneManager.Scenes.MainCity;

        private static pb.BattleContent content;

        private const float actionTime = 0.5f;

        private Dictionary<int, Actor> actors = new Dictionary<int, Actor>();
        private Dictionary<int, ShipBar> bars = new Dictionary<int, ShipBar>();
        private int actionIndex;
        private float nextTime;

        public static void ShowCardBattle(pb.BattleCardRep rep)
        {
            content = rep.battleContent;
            backScene = SceneManager.Scenes.Map;
        }

        public static void ShowReplay(pb.BattleContent battleContent)
        {
            content = battleContent;
            backScene = SceneManager.Scenes.MainCity;
        }

        /// <summary>
        /// The opening battle after a role is made has no content to play; the story screen follows.
        /// </summary>
        public static void ShowGameMoive()
        {
            content = null;
            backScene = SceneManager.Scenes.Movie;
        }

        void Start()
        {
            if (null == content)
            {
                SceneManager.LoadToScene(backScene);
                return;
            }
            UIManager.AddUI("Battle/BattleWordPanel").AddComponent<BattleWordPanel>();

            // The first team fights from the left.
            int leftTeamID = content.teams[0].ID;
            int cnt = content.actors.Count;
            for (int i = 0; i < cnt; i++)
            {
                pb.BattleContentActor bca = content.actors[i];
                Actor actor = new Actor();
                actor.id = bca.ID;
                actor.isLeft = bca.teamID == leftTeamID;
                actor.locIndex = bca.LocationIndex;
                actors.Add(actor.id, actor);
                // In the split view the panel lays the bar in the actor's slot but leaves it unset.
                ShipBar bar = BattleWordPanel.instance.AddShipBar(actor, bca.shipCount);
                bar.init(actor, null, bca.shipCount);
                bars.Add(actor.id, bar);
            }
            BattleWordPanel.instance.ShowAllBars();
            actionIndex = 0;
            nextTime = Time.time + actionTime;
        }

        void Update()
        {
            // actionIndex is -1 once the result window is open.
            if (null == content || actionIndex < 0 || Time.time < nextTime)
            {
                return;
            }
            if (actionIndex >= content.actions.Count)
            {
                ShowResult();
                return;
            }
            PlayAction(content.actions[actionIndex]);
            actionIndex++;
            nextTime = Time.time + actionTime;
        }

        /// <summary>
        /// A hit carries the ships its target has left; a target left with none loses its bar.
        /// The numbers go in the actor's slot, beside the bar, so they outlive it.
        /// </summary>
        void PlayAction(pb.BattleContentAction action)
        {
            if (0 != action.skillSid && bars.ContainsKey(action.actorID))
            {
                SkillNameLabel skillName = SkillNameLabel.GetSkillNameLabel();
                skillName.transform.parent = bars[action.actorID].transform.parent;
                skillName.ShowString(SkillConfig.GetNameByID(action.skillSid));
            }
            int cnt = action.hits.Count;
            for (int i = 0; i < cnt; i++)
            {
                pb.BattleContentHit hit = action.hits[i];
                if (!bars.ContainsKey(hit.targetID))
                {
                    continue;
                }
                HurtLabel hurt = HurtLabel.GetHurtLabel();
                hurt.transform.parent = bars[hit.targetID].transform.parent;
                hurt.ShowString(hit);
                if (0 < hit.shipCount)
                {
                    bars[hit.targetID].SetCount(hit.shipCount);
                }
                else
                {
                    BattleWordPanel.instance.DelChipBar(actors[hit.targetID]);
                    bars.Remove(hit.targetID);
                }
            }
        }

        void ShowResult()
        {
            actionIndex = -1;
            // The verdict is the viewing player's team's; the left (first) team's when he is in neither.
            pb.BattleContentTeam team = content.teams[0];
            for (int i = 0; i < content.teams.Count; i++)
            {
                if (content.teams[i].playerID == PlayerData.playerInfo.PlayerID)
                {
                    team = content.teams[i];
                    break;
                }
            }
            WindowsManager.LoadWindow(team.isWin ? WindowsManager.Windows.FightWinPanel : WindowsManager.Windows.FightLosePanel);
        }
    }
}
