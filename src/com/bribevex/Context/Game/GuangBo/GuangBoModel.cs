/*
 * Keeps the downloaded broadcast list in memory and, on each play request, picks the next entry in
 * turn using an index stored in the role's game record, saves the advanced index and dispatches
 * the text through GuangBoSignalManager's signal.
 */
using System;
using System.Collections.Generic;
using com.bribevex.Common;
using strange.extensions.signal.impl;
using UnityEngine;

namespace com.bribevex.Context.Game.GuangBo
{
    /// <summary>
    /// 广播：第一次播放时从PathUtils.GuangBoDownloadUrl下载一次广播列表；每次播放角色的DefaultGuangBoInfoIndex那一条，
    /// 下标循环后移并保存。列表未到或下载失败时不播放
    /// </summary>
    public class GuangBoModel : Singleton<GuangBoModel>
    {
        /// <summary>
        /// 广播列表（guangbo.json）
        /// </summary>
        [Serializable]
        public class GuangBoInfoList
        {
            public List<string> GuangBoInfos = new List<string>();
        }

        private GuangBoInfoList _guangBoInfoList;
        private bool _isDownloading;

        public void PlayGuangBo()
        {
            if (null == _guangBoInfoList)
            {
                // The flag is set once and never cleared here, so at most one download is ever
                // started and calls made before the response arrives just return.
                if (!_isDownloading)
                {
                    _isDownloading = true;
                    // The list is only set inside this callback, so play requests that come before
                    // it runs do nothing.
                    ManagerMediator.HttpManager.DownloadFile(PathUtils.GuangBoDownloadUrl, content => _guangBoInfoList = JsonUtility.FromJson<GuangBoInfoList>(content));
                }
                return;
            }

            var guangBoInfos = _guangBoInfoList.GuangBoInfos;
            if (guangBoInfos.Count == 0)
            {
                return;
            }

            var role = ManagerMediator.GameRecord.Role;
            // Taking the modulo before use keeps a stored index valid if the list shrank: with 3
            // entries and a stored 5, entry 2 plays and 0 is saved.
            var index = role.DefaultGuangBoInfoIndex % guangBoInfos.Count;
            role.DefaultGuangBoInfoIndex = (index + 1) % guangBoInfos.Count;
            // The advanced index is saved before dispatch, so the next call moves on to the
            // following entry.
            ManagerMediator.GameRecord.Save();
            Singleton<GuangBoSignalManager>.Instance.GuangBoColumnSignal.Dispatch(guangBoInfos[index]);
        }
    }

    /// <summary>
    /// 广播信号管理器
    /// </summary>
    public class GuangBoSignalManager : Singleton<GuangBoSignalManager>
    {
        /// <summary>
        /// 在广播栏显示内容（GuangBoColumnCommand）
        /// </summary>
        public readonly Signal<string> GuangBoColumnSignal = new Signal<string>();
    }
}
