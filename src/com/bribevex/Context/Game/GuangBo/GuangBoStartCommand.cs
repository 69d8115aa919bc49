/*
 * Start command for broadcasts; its Execute performs no work.
 */
using com.bribevex.SDK;
using UnityEngine;

namespace com.bribevex.Context.Game.GuangBo
{
    public class GuangBoStartCommand : CommandBase
    {
        public override void Execute()
        {
        }
    }
}
