/*
 * A scene-wide audio manager reached through a static instance: it plays 2D and 3D sounds, runs
 * one music source with optional fading, and keeps master, music, sfx and named volume levels in
 * PlayerPrefs. Each play call scales the requested volume by a named level and the master level,
 * takes an AudioSource from a capped pool (or creates one when recycling is off), and records a
 * PlayingID whose integer ID it returns, or -1 on failure. Update drops finished handles and
 * advances the music fade, and changing a level rescales the matching active handles.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;
using System;
using CydeVex;

[AddComponentMenu("Unity Boost/Sound/System")]
public class SoundSystem : MonoBehaviour
{

	#region Singleton Instance
	/// <summary>
	/// Set by the first instance to be enabled, or found lazily by the instance getter.
	/// </summary>
	private static SoundSystem SingletonInstance;
	
	public static SoundSystem instance
	{
		get {
			// Falls back to a scene search when no instance has registered yet; when none exists
			// it logs and returns null, so the static Play methods need a SoundSystem in the
			// scene.
			if (SingletonInstance == null) {
			SingletonInstance = FindObjectOfType(typeof(SoundSystem)) as SoundSystem;
				if (SingletonInstance == null) {
					Debug.LogError("No sound system in the scene");
				}
			}
			return SingletonInstance;
		}
	}
	
	#endregion
	
	//Music Source
	private AudioSource musicSource;
	//Options
	public bool checkResources=false;
	/// <summary>
	/// Template copied by the Play3DSound overloads that take only a position, or a position and a
	/// volume.
	/// </summary>
	public AudioSource3DSettings default3DSetting = new AudioSource3DSettings();

	/// <summary>
	/// Clip cache keyed by name or Resources path, filled in Awake and by GetAudioClip.
	/// </summary>
	private Dictionary<string,AudioClip> audioClips = new Dictionary<string,AudioClip>();
	public List<AudioClip> startLoadClips = new List<AudioClip>();
	public List<PreLoadClip> startLoadClipsCustom = new List<PreLoadClip>();
	
	//Settings
	private int nextID;
	/// <summary>
	/// When false, every sound gets a new AudioSource that is destroyed after it finishes, and the
	/// pool limits are not applied.
	/// </summary>
	public bool recycleAudioSources = true;
	
	//2d source management
	public int maxAudio2DSources = 10;
	/// <summary>
	/// Pooled 2D sources, all components on this GameObject; grows up to maxAudio2DSources.
	/// </summary>
	private List<AudioSource> audioSource2DCycle = new List<AudioSource>();
	//3d source management
	public int maxAudio3DSources = 10;
	/// <summary>
	/// Pooled 3D sources, each on its own GameObject; grows up to maxAudio3DSources.
	/// </summary>
	private List<AudioSource> audioSource3DCycle = new List<AudioSource>();
	
	//Volume settings
	public bool changeSoundVolumeOnSet = true;
	
	//Optimisation
	public bool onLowVolSkipPlay = true;
	/// <summary>
	/// With onLowVolSkipPlay, a play is skipped when muted or when the named or master level is
	/// below this value.
	/// </summary>
	public float lowSkipVolume = 0.01f;
	
	//Active sources
	private List<PlayingID> activeSources = new List<PlayingID>();
	
	
	/// <summary>
	/// Handle with no source, given out for -1 or unknown IDs so calls on it do nothing.
	/// </summary>
	private PlayingID dudID = new PlayingID();
	
	//Music
	public string startingMusic = "MusicClip"; //Change this if you don't want to have music
	public bool loopMusic = true;
	public float musicFadeTime = 0.25f;
	/// <summary>
	/// fadingMusic makes Update run the fade, fadeMusicOut picks the falling or rising half,
	/// fadingMusicToo names the clip to switch to (empty to stop), and initialFadeVolume is both
	/// the start of the fall and the end of the rise.
	/// </summary>
	private bool fadingMusic = false;
	private bool fadeMusicOut = true;
	private string fadingMusicToo = String.Empty;
	private float fadeTimer;
	private float initialFadeVolume = 1.0f;
	
	//Prefs value check
	private static string prefSound = "soundVolume_SoundSystem_Pref";
	private static string prefMusic = "musicVolume_SoundSystem_Pref";
	private static string prefMaster = "masterVolume_SoundSystem_Pref";
	/// <summary>
	/// Int pref that becomes 1 once default levels have been written on a first run.
	/// </summary>
	private string initialCheck = "initialSetting_SoundSystem_Pref";
	
	//Custom volumes
	private List<CustomVolume> customVolumes = new List<CustomVolume>();
	
	//Save Data
	private const bool usePlayerPrefs = true;
	private const string customVolumePrefix = "UBSSVol_";
	
	/// <summary>
	/// Static, so the levels are shared by every instance and readable before one exists.
	/// </summary>
	private static float MasterVolume = 1.0f;
	private static float SfxVolume = 1.0f;
	private static float MusicVolume = 1.0f;
	
	private static bool muted = false;
	
	void OnEnable()
	{
		// A second SoundSystem destroys its own GameObject here.
		CheckSingletonForThis();
	}
	
	// Use this for initialization
	void Awake ()
	{
		FetchVolumes();
		foreach(AudioClip c in startLoadClips)
		{
			// Dictionary.Add throws on a repeated key, so each preloaded clip needs a distinct
			// name.
			audioClips.Add(c.name, c);
		}
		
		foreach(PreLoadClip p in startLoadClipsCustom)
		{
			// Checkup runs first so the placeholder path is replaced by the clip's name before it
			// becomes a key.
			p.Checkup();
			audioClips.Add(p.nameorpath,p.clip);
		}
	}
	
	public void FetchVolumes()
	{
		// PlayerPrefs.GetInt gives 0 for a missing key, so on a first run all three levels are set
		// to 1 through their setters, which also save them; the reads below then return those
		// values.
		int init = PlayerPrefs.GetInt(initialCheck);
		if (init < 1)
		{
			masterVolume = 1.0f;
			musicVolume = 1.0f;
			soundVolume = 1.0f;
			
			PlayerPrefs.SetInt(initialCheck,1);
		}
		
		MasterVolume = PlayerPrefs.GetFloat(prefMaster);
		MusicVolume = PlayerPrefs.GetFloat(prefMusic);
		SfxVolume = PlayerPrefs.GetFloat(prefSound);
		
		// Rebuilds named levels from the saved count and the names SetVolume stored under indexed
		// keys.
		customVolumes.Clear();
		int amnt = PlayerPrefs.GetInt("AmountOFUBSSCustomVol");
		for(int i=0; i < amnt; i++)
		{
			string settingN = PlayerPrefs.GetString("UBSS_CustomName"+i.ToString());
			customVolumes.Add (new CustomVolume(settingN));
		}
	}
	
	// Use this for initialization
	void Start ()
	{
		// "MusicClip" is the placeholder meaning no starting music.
		if (startingMusic != "MusicClip" && startingMusic != string.Empty)
		{
			musicSource = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
			AudioClip clip = GetAudioClip(startingMusic);
			if (clip == null)
			{
				Debug.LogError("Audioclip is null : " + startingMusic);
			}
			musicSource.clip = clip;
			musicSource.volume = MusicVolume*MasterVolume;
			musicSource.loop = loopMusic;
			musicSource.Play();
		}
	}
	
	/// <summary>
	/// Linear search of active handles; -1, and IDs whose sound finished and was dropped, give
	/// dudID.
	/// </summary>
	public PlayingID this[int sound]{
		get {
			if (sound == -1)
			{
				return dudID;
			}
			
			foreach(PlayingID p in activeSources)
			{
				if (p.givenID == sound)
				{
					return p;
				}
			}
			return dudID;
		}
	}
	
	public PlayingID GetSoundFromID(int id)
	{
		return this[id];
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Removes at most one finished handle per frame, breaking out because removing from the
		// list inside foreach would invalidate the enumerator; paused handles are kept.
		foreach(PlayingID p in activeSources)
		{
			if(!p.isPlaying && !p.isPaused)
			{
				if (p.destroyWhenFinished)
				{
					p.DestroyAudioSource();
				}
				activeSources.Remove(p);
				break;
			}
		}
		
		if (fadingMusic)
		{
			fadeTimer += Time.deltaTime;
			// pos runs from 0 to past 1 over musicFadeTime seconds, e.g. with 0.25 s, 0.1 s in
			// gives pos 0.4 and, while fading out, 60% of initialFadeVolume.
			float pos = fadeTimer / musicFadeTime;
			if (fadeMusicOut)
			{
				// After the fall, the source is stopped and the new clip starts at zero volume;
				// the rise then brings it back to initialFadeVolume.
				if (pos > 1.0f)
				{
					fadeTimer = 0.0f;
					fadeMusicOut = false;
					musicSource.Stop();
					if (fadingMusicToo == String.Empty)
					{
						// With no target, as from StopMusic, the source stays stopped and the rise
						// that follows only restores its volume setting.
						musicSource.volume = 0.0f;
					}else
					{
						AudioClip clip = GetAudioClip(fadingMusicToo);
						if (clip == null)
						{
							Debug.LogError("Audioclip is null : " + fadingMusicToo);
							return;
						}
						
						musicSource.clip = clip;
						musicSource.volume = 0.0f;
						musicSource.Play();
					}
				}else
				{
					musicSource.volume = Mathf.Lerp(initialFadeVolume,0.0f,pos);
				}
			}else
			{
				if (pos > 1.0f)
				{
					// Ends exactly at initialFadeVolume, since pos overshoots 1 on the last frame.
					musicSource.volume = initialFadeVolume;
					fadingMusic = false;
				}else
				{
					musicSource.volume = Mathf.Lerp(0.0f,initialFadeVolume,pos);
				}
			}
		}
	}
	
	/////////////////////////////////////////////////////////
	/// Volumes and Mute
	/////////////////////////////////////////////////////////
	public static float masterVolume{
		get{return MasterVolume;}
		set{
			// Levels are clamped to 0..1 before they are stored and saved.
			float val = Mathf.Clamp01(value);
			MasterVolume = val;
			instance.ApplyMusicVolume();
			PlayerPrefs.SetFloat(prefMaster,MasterVolume);
			
			if (instance.changeSoundVolumeOnSet)
			{
				// Passing the prefMaster key makes ApplyVolume rescale every active sound, not
				// just one named group.
				instance.ApplyVolume("masterVolume_SoundSystem_Pref",MasterVolume);
			}
		}
	}
	
	public static float soundVolume{
		get{return SfxVolume;}
		set{
			float val = Mathf.Clamp01(value);
			SfxVolume = val;
			PlayerPrefs.SetFloat(prefSound,SfxVolume);
			
			if (instance.changeSoundVolumeOnSet)
			{
				instance.ApplyVolume("UBSSsfx",SfxVolume);
			}
		}
	}
	
	public static float musicVolume{
		get{return MusicVolume;}
		set{
			float val = Mathf.Clamp01(value);
			// SetMusicVolume stores the clamped level before it is saved, so the saved value is
			// the clamped one.
			instance.SetMusicVolume(val);
			PlayerPrefs.SetFloat(prefMusic,MusicVolume);
		}
	}
	
	private void SetMusicVolume(float vol)
	{
		MusicVolume = vol;
		ApplyMusicVolume();
	}
	
	private void ApplyMusicVolume()
	{
		if (musicSource != null)
		{
			// Only a playing music source is updated; a stopped one is set again when PlayMusic
			// starts it without fading.
			if (musicSource.isPlaying)
			{
				musicSource.volume = MusicVolume*masterVolume;
			}
		}
	}
	
	/// <summary>
	/// Clamps, then updates the matching named level or creates one. A new name is saved at the
	/// next index before the count, e.g. with two names saved it goes under index 2 and the count
	/// becomes 3, which FetchVolumes reads back.
	/// </summary>
	public void SetVolume(string settingName, float vol)
	{
		vol = Mathf.Clamp01(vol);
		bool exist = false;
		foreach(CustomVolume cv in customVolumes)
		{
			if (cv.settingName == settingName)
			{
				cv.SaveVolume(vol);
				exist = true;
				
				if (changeSoundVolumeOnSet)
				{
					ApplyVolume(settingName,vol);
				}
				break;
			}
		}
		
		if (!exist)
		{
			PlayerPrefs.SetString("UBSS_CustomName"+customVolumes.Count, settingName);
			// This constructor reads any earlier saved value, which SaveVolume then overwrites.
			CustomVolume n = new CustomVolume(settingName);
			n.SaveVolume(vol);
			customVolumes.Add(n);
			
			PlayerPrefs.SetInt("AmountOFUBSSCustomVol",customVolumes.Count);
			
			if (changeSoundVolumeOnSet)
			{
				ApplyVolume(settingName,vol);
			}
		}
	}
	
	private void ApplyVolume(string settingName, float newVolume)
	{
		// The new level is already stored, so each playing sound under that name (every sound for
		// the master volume) is set again from the volume it was played with.
		foreach(PlayingID p in activeSources)
		{
			if (settingName == prefMaster || p.volumeName == settingName)
			{
				p.volume = p.playVolume;
			}
		}
	}
	
	/// <summary>
	/// Named levels exclude master, which callers multiply in; a name with no level gives 1.
	/// </summary>
	public float GetVolume(string settingName)
	{
		if (settingName == "UBSSsfx")
		{
			return SfxVolume;
		}
		else
		{
			foreach(CustomVolume cv in customVolumes)
			{
				if (cv.settingName == settingName)
				{
					return cv.volume;
				}
			}
		}
		
		return 1.0f;
	}

	//Mute
	public static bool mute{
		get{return muted;}
		// Applies to the music and every active sound at once; sounds started later take the muted
		// flag, and with onLowVolSkipPlay they are not started at all.
		set{
			muted = value;
			if (instance != null)
			{
				instance.MuteMusic(muted);
				foreach(PlayingID id in instance.activeSources)
				{
					id.mute = muted;
				}
			}
		}
	}
	
	public void MuteMusic(bool m)
	{
		// The implicit bool check on a Unity object skips a missing or destroyed source.
		if (musicSource){musicSource.mute = m;}
	}
	
	//Music Controls
	public AudioSource GetMusicSource()
	{
		return musicSource;
	}
	
	public void PlayMusic(string clipName, bool loop, bool fade)
	{
		if (musicSource == null)
		{
			musicSource = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		}
		
		// Without a fade the clip switches at once at MusicVolume × MasterVolume. With a fade,
		// Update fades the current clip out, switches, and fades back up to the volume the source
		// had when this was called, not to the current levels; loop applies to the current clip
		// right away.
		if (!fade)
		{
			AudioClip clip = GetAudioClip(clipName);
			
			if (clip == null)
			{
				Debug.LogError("Audioclip is null : " + clipName);
			}
			
			fadingMusic = false;
			musicSource.Stop();
			musicSource.clip = clip;
			musicSource.volume = MusicVolume*MasterVolume;
			musicSource.loop = loop;
			musicSource.Play();
		}else
		{
			musicSource.loop = loop;
			initialFadeVolume = musicSource.volume;
			fadingMusic = true;
			fadeMusicOut = true;
			fadingMusicToo = clipName;
			fadeTimer = 0.0f;
		}
	}
	
	public void StopMusic(bool fade)
	{
		// A source is created if none exists so the fade path has one to work on.
		if (musicSource == null)
		{
			musicSource = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		}
		
		if (!fade)
		{
			fadingMusic = false;
			musicSource.Stop();
		}else
		{
			initialFadeVolume = musicSource.volume;
			fadingMusic = true;
			fadeMusicOut = true;
			fadeTimer = 0.0f;
			fadingMusicToo = String.Empty;
		}
	}
	
	/////////////////////////////////////////////////////////
	/// Base Play Sound
	/////////////////////////////////////////////////////////
	#region Non-Static_Play_Sound
	public static int Play(string sound, string volumeNameOption = "UBSSsfx")
	{
		// The Play and PlaySound overloads fill in volume 1, pan 0, pitch 1 and priority 128 where
		// not given, and all end in the full PlaySound; the static forms go through instance.
		return instance.PlaySound(sound,1.0f,0.0f,1.0f,128,volumeNameOption);
	}
	
	public int PlaySound(string sound, string volumeNameOption = "UBSSsfx")
	{
		return PlaySound(sound,1.0f,0.0f,1.0f,128,volumeNameOption);
	}
	
	public static int Play(string sound, int priority, string volumeNameOption = "UBSSsfx")
	{
		return instance.PlaySound(sound,1.0f,0.0f,1.0f,priority,volumeNameOption);
	}
	
	public int PlaySound(string sound, int priority, string volumeNameOption = "UBSSsfx")
	{
		return PlaySound(sound,1.0f,0.0f,1.0f,priority,volumeNameOption);
	}
	
	public static int Play(string sound, float volume, string volumeNameOption = "UBSSsfx")
	{
		return instance.PlaySound(sound,volume,0.0f,1.0f,128,volumeNameOption);
	}
	
	public int PlaySound(string sound, float volume, string volumeNameOption = "UBSSsfx")
	{
		return PlaySound(sound,volume,0.0f,1.0f,128,volumeNameOption);
	}
	
	public static int Play(string sound, float vol, int priority, string volumeNameOption = "UBSSsfx")
	{
		return instance.PlaySound(sound,vol,0.0f,1.0f,priority,volumeNameOption);
	}
	
	public int PlaySound(string sound, float volume, int priority, string volumeNameOption = "UBSSsfx")
	{
		return PlaySound(sound,volume,0.0f,1.0f,priority,volumeNameOption);
	}
	
	public static int Play(string sound, float vol, float pan, string volumeNameOption = "UBSSsfx")
	{
		return instance.PlaySound(sound,vol,pan,1.0f,128,volumeNameOption);
	}
	
	public int PlaySound(string sound, float volume, float pan, string volumeNameOption = "UBSSsfx")
	{
		return PlaySound(sound,volume,pan,1.0f,128,volumeNameOption);
	}
	
	public static int Play(string sound, float vol, float pan, int priority, string volumeNameOption = "UBSSsfx")
	{
		return instance.PlaySound(sound,vol,pan,1.0f,priority,volumeNameOption);
	}
	
	public int PlaySound(string sound, float volume, float pan, int priority, string volumeNameOption = "UBSSsfx")
	{
		return PlaySound(sound,volume,pan,1.0f,priority,volumeNameOption);
	}
	
	public static int Play(string sound, float vol, float pan, float pitch, string volumeNameOption = "UBSSsfx")
	{
		return instance.PlaySound(sound,vol,pan,pitch,128,volumeNameOption);
	}
	
	public int PlaySound(string sound, float volume, float pan, float pitch, string volumeNameOption = "UBSSsfx")
	{
		return PlaySound(sound,volume,pan,pitch,128,volumeNameOption);
	}
	
	public static int Play(string sound, float volume, float pan, float pitch, int priority, string volumeNameOption = "UBSSsfx")
	{
		return instance.PlaySound(sound,volume,pan,pitch,priority,volumeNameOption);
	}
	
	public int PlaySound(string sound, float volume, float pan, float pitch, int priority, string volumeNameOption = "UBSSsfx")
	{
		// Returns -1 for an empty name, a skipped play, an unknown clip, or no free source;
		// otherwise it sets up the source, records a PlayingID and returns its ID.
		if (sound == string.Empty)
		{
			return -1;
		}
		
		float volOption = GetVolume(volumeNameOption);
		bool skip = false;
		if (onLowVolSkipPlay)
		{
			skip = muted || volOption < lowSkipVolume || MasterVolume < lowSkipVolume;
		}
		
		if (skip && onLowVolSkipPlay)
		{
			return -1;
		}
		
		AudioClip clip = GetAudioClip(sound);
		if (clip == null)
		{
			return -1;
		}
		AudioSource source = GetSource(false,null,priority);
		if (source == null)
		{
			return -1;
		}
		
		source.clip = clip;
		// Volume 0.5 with a named level of 0.8 and master 0.5 gives 0.2; playVolume keeps 0.5 so a
		// later level change can rescale it.
		source.volume = volume*(volOption*MasterVolume);
		source.loop = false;
		source.panStereo = pan;
		source.pitch = pitch;
		source.priority = priority;
		source.mute = muted;
		source.Play();
		// IDs count up from 0, one per sound started; the handle destroys its source when finished
		// only while recycling is off.
		PlayingID ID = new PlayingID(nextID, source, !recycleAudioSources);
		ID.volumeName = volumeNameOption;
		ID.playVolume = volume;
		activeSources.Add(ID);
		
		nextID++;
		
		return nextID-1;
	}
	
	//3D Sounds
	public static int Play3D(string sound, Vector3 pos, string volumeNameOption = "UBSSsfx")
	{
		return instance.Play3DSound(sound,pos,volumeNameOption);
	}
	
	public int Play3DSound(string sound, Vector3 pos, string volumeNameOption = "UBSSsfx")
	{
		// Copies the template so the position, and the volume below, apply to this sound only.
		AudioSource3DSettings s3dsetting = default3DSetting.ShallowCopy();
		s3dsetting.worldPosition = pos;
		return Play3DSound(sound, s3dsetting, volumeNameOption);
	}
	
	public static int Play3D(string sound, Vector3 pos, float vol, string volumeNameOption = "UBSSsfx")
	{
		return instance.Play3DSound(sound,pos,vol,volumeNameOption);
	}
	
	public int Play3DSound(string sound, Vector3 pos, float vol, string volumeNameOption = "UBSSsfx")
	{
		AudioSource3DSettings s3dsetting = default3DSetting.ShallowCopy();
		s3dsetting.worldPosition = pos;
		s3dsetting.volume = vol;
		return Play3DSound(sound, s3dsetting, volumeNameOption);
	}
	
	public static int Play3D(string sound, AudioSource3DSettings settings, string volumeNameOption = "UBSSsfx")
	{
		return instance.Play3DSound(sound,settings,volumeNameOption);
	}
	
	public int Play3DSound(string sound, AudioSource3DSettings settings, string volumeNameOption = "UBSSsfx")
	{
		float volOption = GetVolume(volumeNameOption);
		bool skip = false;
		if (onLowVolSkipPlay)
		{
			skip = muted || volOption < lowSkipVolume || MasterVolume < lowSkipVolume;
		}
		
		if (skip && onLowVolSkipPlay)
		{
			return -1;
		}
		
		//Get the clip from name
		AudioClip clip = GetAudioClip(sound);
		if (clip == null)
		{
			return -1;
		}
		//Get the audiosource
		AudioSource source = GetSource(true,null,128);
		if (source == null)
		{
			return -1;
		}
		
		//Assign the clip to the source
		source.clip = clip;
		source.volume = settings.volume*(volOption*MasterVolume);
		source.loop = settings.loop;
		source.spatialBlend = settings.panLevel;
		source.pitch = settings.pitch;
		source.mute = muted;
		
		source.dopplerLevel = settings.dopplerLevel;
		source.minDistance = settings.distanceMinMax.x;
		source.maxDistance = settings.distanceMinMax.y;
		
		source.bypassEffects = settings.bypassEffects;
		source.rolloffMode = settings.rolloff;
		source.spread = settings.spread;
		// Moves the source's own GameObject, which for 3D sources is a dedicated object.
		source.gameObject.transform.position = settings.worldPosition;
		
		//Play
		source.Play();
		PlayingID ID = new PlayingID(nextID, source, !recycleAudioSources);
		ID.volumeName = volumeNameOption;
		ID.playVolume = settings.volume;
		activeSources.Add(ID);
		
		//Return and increment ID
		nextID++;
		
		return nextID-1;
	}
	
	//Util
	AudioSource GetSource(bool is3D, Transform parent = null, int priority = 128)
	{
		// Returns a source for a new sound, or null when the pool is full and no pooled source has
		// a larger priority value than requested.
		AudioSource source = null;
		if (parent == null)
		{
			parent = transform;
		}
		if (!recycleAudioSources)
		{
			if (is3D)
			{
				GameObject g = new GameObject("3dSoundObject");
				source = (AudioSource)g.AddComponent(typeof(AudioSource));
				g.transform.parent = parent;
			}else
			{
				source = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
			}
			
		}else
		{
			// Finished sounds are dropped before their sources are handed out again, so that a
			// volume change for them does not reach the new sound.
			activeSources.RemoveAll(p => !p.isPlaying && !p.isPaused);
			if (is3D)
			{
				bool createNew = true;
				// Takes the first idle pooled 3D source.
				foreach(AudioSource a in audioSource3DCycle)
				{
					if (!a.isPlaying)
					{
						createNew = false;
						source = a;
						break;
					}
				}
				if (createNew)
				{
					// AudioSource priority runs from 0 (most important) to 256; e.g. a request at
					// 128 can take a source at 200 but not one at 50.
					if (audioSource3DCycle.Count >= maxAudio3DSources)
					{
						foreach(AudioSource a in audioSource3DCycle)
						{
							// When the pool is full, the first source with a higher priority value
							// (less important) than requested is taken over, cutting off its sound.
							if (a.priority > priority)
							{
								source = a;
								createNew = false;
								break ;
							}
						}
						if (createNew)
						{
							return null; 
						}
					}else
					{
						GameObject g = new GameObject("3dSoundObject");
						source = (AudioSource)g.AddComponent(typeof(AudioSource));
						audioSource3DCycle.Add(source);
					}
				}
				
				// Reparented on every use, so a reused or taken-over source moves under the
				// requested parent.
				source.transform.parent = parent;
				
			}else
			{
				bool createNew = true;
				// This loop does not break, so the last idle source in the list is the one taken.
				foreach(AudioSource a in audioSource2DCycle)
				{
					if (!a.isPlaying)
					{
						source = a;
						createNew = false;
					}
				}
				if (createNew)
				{
					if (audioSource2DCycle.Count >= maxAudio2DSources)
					{
						foreach(AudioSource a in audioSource2DCycle)
						{
							if (a.priority > priority)
							{
								source = a;
								createNew = false;
								break;
							}
						}
						if (createNew)
						{
							return null; 
						}
					}else
					{
						source = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
						audioSource2DCycle.Add(source);
					}
				}
			}
		}
		
		return source;
	}
	
	public AudioClip GetAudioClip(string nameorpath)
	{
		// Checks the cache first; only with checkResources set does a miss load from Resources and
		// cache the result, and without it a miss returns null with no log.
		AudioClip clip = null;
		if (audioClips.ContainsKey(nameorpath))
		{
			clip = audioClips[nameorpath];
		}else if(checkResources)
		{
			clip = (AudioClip)Resources.Load(nameorpath);
			if (clip == null)
			{
				Debug.LogError("Audioclip is null : " + nameorpath);
				return null;
			}
			audioClips.Add(nameorpath,clip);
		}
		
		return clip;
	}
	
	#endregion
	
	/////////////////////////////////////////////////////////
	/// Singleton
	/////////////////////////////////////////////////////////
	private void CheckSingletonForThis()
	{
		if (SingletonInstance == null)
		{
			SingletonInstance = this;
		}
		else if (SingletonInstance != this)
		{
			Destroy(gameObject);
		}
	}
}
