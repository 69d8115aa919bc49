/*
 * Plays game audio through two AudioSource components on one persistent GameObject, one for each
 * AudioSetType, so a new music clip replaces the old one and a new short sound cuts off the
 * previous one. PlayAudio picks the source from the id's number, checks the matching switch in the
 * saved system settings, loads the clip from Resources and records the id as playing. StopAudio by
 * id stops the source only if that id is still the recorded one.
 */
using System.Collections.Generic;
using com.bribevex.Common;
using UnityEngine;

namespace com.bribevex.SDK.Audio
{
    /// <summary>
    /// 音频：背景音乐和短音效各用一个AudioSource；按系统设置的开关决定是否播放
    /// </summary>
    public class AudioManager
    {
        public enum AudioSetType
        {
            Music,
            Short,
        }

        private readonly Dictionary<AudioSetType, AudioSource> _sources = new Dictionary<AudioSetType, AudioSource>();
        private readonly Dictionary<AudioSetType, AudioId> _playing = new Dictionary<AudioSetType, AudioId>();

        public AudioManager()
        {
            var go = new GameObject("AudioManager");
            // DontDestroyOnLoad keeps both sources alive across scene loads.
            Object.DontDestroyOnLoad(go);
            _sources[AudioSetType.Music] = go.AddComponent<AudioSource>();
            _sources[AudioSetType.Short] = go.AddComponent<AudioSource>();
        }

        /// <summary>
        /// 100000段是背景音乐，其余是短音效
        /// </summary>
        private static AudioSetType GetSetType(AudioId audioId)
        {
            // Ids below 200000 go to the Music source. For example, 100005 is Music and 200001 is
            // Short.
            return (int)audioId < 200000 ? AudioSetType.Music : AudioSetType.Short;
        }

        public void PlayAudio(AudioId audioId, bool loop = false)
        {
            var type = GetSetType(audioId);
            var system = ManagerMediator.GameRecord.System;
            // When the switch is off, nothing plays and the recorded id for that source stays as
            // it was.
            if (!(type == AudioSetType.Music ? system.IsMusicOn : system.IsSoundEffectOn))
                return;
            var source = _sources[type];
            source.clip = Resources.Load<AudioClip>(PathUtils.GetResourcePathFromAudioPath(audioId.ToString()));
            source.loop = loop;
            source.Play();
            _playing[type] = audioId;
        }

        public void StopAudio(AudioSetType type)
        {
            _sources[type].Stop();
            _playing.Remove(type);
        }

        public void StopAudio(AudioId audioId)
        {
            var type = GetSetType(audioId);
            // Comparing with the recorded id leaves a newer clip on the same source playing.
            if (_playing.TryGetValue(type, out var playing) && playing == audioId)
                StopAudio(type);
        }

        public void SetMute(AudioSetType type, bool mute)
        {
            _sources[type].mute = mute;
        }
    }
}
