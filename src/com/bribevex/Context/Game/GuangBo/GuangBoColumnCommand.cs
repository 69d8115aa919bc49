/*
 * Shows a broadcast banner with the injected text. The column's child Text gets the content, and
 * its child Tween moves from (0,-38) to (0,0) over 2 time units. Once the tween stops, the column
 * is hidden three time units later and the tween is killed. Nothing happens when the column is
 * absent, and a missing Tween or Text logs an error and leaves the column as it was.
 */
using com.bribevex.Common;
using com.bribevex.SDK;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace com.bribevex.Context.Game.GuangBo
{
    public class GuangBoColumnCommand : GuangBoBaseCommand
    {
        [Inject]
        public string Content { get; set; }
        public override void Execute()
        {
            if (null != UIModel.GuangBoColumn)
            {
                Tween tween = UIModel.GuangBoColumn.GetComponentInChildren<Tween>();
                if(tween == null)
                {
                    LogManager.LogError("tween == null");
                    return;
                }
                
                Text text = UIModel.GuangBoColumn.GetComponentInChildren<Text>();
                if (null == text)
                {
                    LogManager.LogError("null == text");
                    return;
                }
                text.text = Content;
                
                // From and To are set before PerformActing, so each run uses these values and not
                // ones left by an earlier broadcast.
                tween.TweenData.Time = 2;
                tween.TweenData.From = new Vector4(0, -38, 0, 0);
                tween.TweenData.To =  new Vector4(0, 0, 0, 0);
                tween.PerformActing();
                // The previous broadcast's stop listener is removed, so each stop hides once.
                tween.OnStop.RemoveAllListeners();
                tween.OnStop.AddListener(() => {
                   
                    ManagerMediator.TaskQueueManager.DelayAction(()=>{
                        UIModel.GuangBoColumn.SetActiveSilent(false);
                        tween.KillActing();
                    }, 3);
                });

                UIModel.GuangBoColumn.SetActiveSilent(true);
            }
        }
    }
}
