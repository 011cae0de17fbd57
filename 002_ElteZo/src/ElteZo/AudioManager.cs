/*
 * Plays background music, a click sound and up to three overlapping effects through AudioSource
 * components added to the single AudioManager object. Every play goes through AudioPlay. AudioPlay
 * uses a clip already in totalAudioDic, or loads it asynchronously from the audio bundle path
 * through AssetService and caches it when it arrives. The volume properties store a value and push
 * it to sources that already exist; sources created later read the stored value when they are
 * made.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ElteZo
{
    //背景音乐名称对应audioABName文件夹下的名字
    public class AudioNameDefine
    {
        public const string sAudioABPath = "audio";
        public const string sBGMusic_Normal = "BGM";
        public const string sBGMusic_Ads = "ads";

        public const string sSound_Click = "click";
    }

    public class AudioManager : MonoBehaviour
    {
        AudioSource bgAudioSource;
        AudioSource clickAudioSource;
        List<AudioSource> otherAudioSourceList = new List<AudioSource>();

        Dictionary<string, AudioClip> totalAudioDic = new Dictionary<string, AudioClip>();

        private float _bgMusicVolume = 1f;
        private float _soundVolume = 1f;

        AssetService assetService;

        /// <summary>
        /// Set by the constructor, so GetInstance and the gameobject property both return the last
        /// AudioManager constructed.
        /// </summary>
        static AudioManager instance;

        private AssetService GetAssetService
        {
            get
            {
                if (assetService == null)
                {
                    assetService = Services.GetAssetService() as AssetService;
                }
                return assetService;
            }
        }

        //唯一单例
        public static AudioManager GetInstance()
        {
            return instance;
        }

        //引用父级对象
        public GameObject gameobject
        {
            get
            {
                return instance.gameObject;
            }
        }


        public AudioManager()
        {
            instance = this;
        }

        void Awake()
        {
            // Adds an AudioListener to the same object that hosts every AudioSource created here.
            this.gameObject.AddComponent<AudioListener>();
        }

        public void PlayBgMusic(string musicName)
        {
            if (bgAudioSource == null)
            {
                // Created on the first call only. Later calls reuse it and stop the current track
                // before the new one starts.
                bgAudioSource = gameobject.AddComponent<AudioSource>();
                bgAudioSource.loop = true;
                bgAudioSource.volume = BgMusicVolume;

                // Switched off and on right after creation, as is every source this class creates.
                bgAudioSource.enabled = false;
                bgAudioSource.enabled = true;
            }

            bgAudioSource.Stop();
            AudioPlay(bgAudioSource, musicName);
        }
        public void PlayClickSound()
        {
            if (clickAudioSource == null)
            {
                clickAudioSource = gameobject.AddComponent<AudioSource>();
                clickAudioSource.loop = false;
                clickAudioSource.volume = SoundVolume;

                clickAudioSource.enabled = false;
                clickAudioSource.enabled = true;
                // Only the first call creates the source and loads the clip. Later calls replay
                // whatever clip the source already holds.
                AudioPlay(clickAudioSource, AudioNameDefine.sSound_Click);
                return;
            }
            clickAudioSource.Play();
        }

        /// <summary>
        /// 播放普通音效(小于3个)
        /// </summary>
        public void PlayNormalSound(string soundName)
        {
            int otherSourceCount = otherAudioSourceList.Count;
            // Reuses the first pooled source that is not playing.
            for (int i = 0; i < otherSourceCount; i++)
            {
                AudioSource source = otherAudioSourceList[i];
                if (!source.isPlaying)
                {
                    AudioPlay(source, soundName);
                    return;
                }
            }
            // When every source is busy, a new one is added only while fewer than three exist. For
            // example, with three sources all playing, the request is dropped and no sound plays.
            if (otherSourceCount < 3)
            {
                AudioSource source2 = gameobject.AddComponent<AudioSource>();
                source2.loop = false;
                source2.volume = SoundVolume;

                source2.enabled = false;
                source2.enabled = true;
                otherAudioSourceList.Add(source2);
                AudioPlay(source2, soundName);
            }
        }

        void AudioPlay(AudioSource audio, string fileName)
        {
            if (totalAudioDic.ContainsKey(fileName))
            {
                audio.clip = totalAudioDic[fileName];
                audio.Play();

                return;
            }

            // On a cache miss, the callback stores the clip under fileName and plays it on this
            // source, so playback starts only once the load completes.
            GetAssetService.LoadAudioAsset(AudioNameDefine.sAudioABPath, fileName, (clip, assetBundleName) =>
            {
                totalAudioDic[fileName] = clip;

                audio.clip = clip;
                audio.Play();
            });
        }
        
        public AudioSource GetBgAudioSource()
        {
            return bgAudioSource;
        }

        public float BgMusicVolume
        {
            get
            {
                return _bgMusicVolume;
            }
            set
            {
                _bgMusicVolume = value;
                if (bgAudioSource != null)
                {
                    bgAudioSource.volume = _bgMusicVolume;
                }
            }
        }

        public float SoundVolume
        {
            get
            {
                return _soundVolume;
            }
            set
            {
                _soundVolume = value;
                if (clickAudioSource != null)
                {
                    clickAudioSource.volume = _soundVolume;
                }

                // Applied to the click source and to every pooled effect source; the background
                // source follows BgMusicVolume only.
                int otherSourceCount = otherAudioSourceList.Count;
                for (int i = 0; i < otherSourceCount; i++)
                {
                    otherAudioSourceList[i].volume = _soundVolume;
                }
            }
        }
    }
}
