/*
 * Holds the data types the sound system works with: named volume levels stored in PlayerPrefs,
 * clips to register at startup, a template for 3D playback, and PlayingID, the handle returned for
 * each played sound. PlayingID wraps one AudioSource and does nothing while that source is null,
 * so a handle for an unknown ID can be used without checks. Its volume setter reads SoundSystem's
 * current levels, which is how SoundSystem rescales a playing sound after a level changes. Pausing
 * holds the pitch at zero rather than pausing the source.
 */
using System.Xml.Serialization;
using System;
using UnityEngine;

namespace CydeVex
{
	/// <summary>
	/// Which of SoundSystem's volumes a setting follows.
	/// </summary>
	public enum EVolumeType
	{
		master,
		music,
		sfx
	}
	
	/// <summary>
	/// A named volume level whose value is saved under the PlayerPrefs key "UBSS_CustomVol"
	/// followed by the name; SoundSystem keeps one per name.
	/// </summary>
	[System.Serializable]
	public class CustomVolume
	{
		public string settingName = String.Empty;
		public float volume = 1.0f;
		
		public CustomVolume()
		{
			settingName = String.Empty;
			volume = 1.0f;
		}
		
		public CustomVolume(string name, float vol)
		{
			this.settingName = name;
			volume = vol;
		}
	
		public CustomVolume(string name)
		{
			settingName = name;
			// Loads the level last saved for this name; PlayerPrefs.GetFloat gives 0 when nothing
			// was saved, so a new name reads 0 until SaveVolume is called.
			volume = PlayerPrefs.GetFloat("UBSS_CustomVol"+name);
		}
		
		/// <summary>
		/// Updates the level in memory and saves it under the key the name constructor reads,
		/// without clamping; SoundSystem.SetVolume clamps before calling.
		/// </summary>
		public void SaveVolume(float v)
		{
			volume = v;
			PlayerPrefs.SetFloat("UBSS_CustomVol" + settingName, v);
		}
	}
	
	/// <summary>
	/// A clip to register at startup under nameorpath; SoundSystem.Awake calls Checkup before using
	/// nameorpath as the cache key.
	/// </summary>
	[System.Serializable]
	public class PreLoadClip
	{
		public AudioClip clip;
		public string nameorpath = "resourcePath";
		
		public PreLoadClip()
		{
			
		}
		
		public void Checkup()
		{
			if (!clip)
			{
				Debug.LogError("No clip found in PreLoadClip");
			}else
			{
				// The default "resourcePath" marks an unset name, so the clip's own name becomes
				// its key instead.
				if (nameorpath == "resourcePath")
				{
					nameorpath = clip.name;
				}
			}
		}
	}
	
	/// <summary>
	/// Template for a 3D sound; Play3DSound copies its fields onto the AudioSource, with panLevel
	/// going to spatialBlend and distanceMinMax giving the minimum (x) and maximum (y) distance.
	/// </summary>
	[System.Serializable]
	public class AudioSource3DSettings
	{
		public Transform parent;
		public bool loop;
		public bool bypassEffects;
		public float volume = 1.0f;
		public float pitch = 1.0f;
		public float spread;
		public float panLevel = 1.0f;
		public float dopplerLevel = 1.0f;
		
		public AudioRolloffMode rolloff;
		
		public Vector3 worldPosition = Vector3.zero;
		public Vector2 distanceMinMax = new Vector2(1,500);
		
		
		public AudioSource3DSettings()
		{
			
		}
		
		/// <summary>
		/// MemberwiseClone copies the value fields and shares the parent reference, so a caller can
		/// change position or volume on the copy without altering the template.
		/// </summary>
		public AudioSource3DSettings ShallowCopy()
		{
			return (AudioSource3DSettings)MemberwiseClone();
		}
	}
	
	[System.Serializable]
	/// <summary>
	/// Playing ID, this hold information about an individual sound and its ID
	/// </summary>
	public class PlayingID
	{
		/// <summary>
		/// -1 means no sound; it is also the ID of the empty handle SoundSystem returns for unknown
		/// IDs.
		/// </summary>
		public int givenID = -1;
		
		/// <summary>
		/// When set, SoundSystem.Update destroys the AudioSource component once the sound has
		/// finished; SoundSystem sets it for sounds played while recycling is off.
		/// </summary>
		public bool destroyWhenFinished = false;
		
		/// <summary>
		/// Null for the empty handle, in which case every member below does nothing and getters
		/// return fixed defaults.
		/// </summary>
		protected AudioSource targetSource;
		
		/// <summary>
		/// The name of the volume. This is set from the volumeNameOption value of PlaySound or Play3DSound
		/// </summary>
		public string volumeName = "UBSSsfx";
		
		/// <summary>
		/// The volume asked for before the named and master volumes scale it, kept so a changed
		/// setting can scale it again.
		/// </summary>
		public float playVolume = 1.0f;
		
		private bool _paused = false;
		/// <summary>
		/// Pitch to restore on resume, captured only on the first Pause of a hold.
		/// </summary>
		private float previousPitch = 1.0f;
		
		public PlayingID()
		{
			givenID = -1;
			destroyWhenFinished = false;
			targetSource = null;
		}
		
		public PlayingID(int id, AudioSource target, bool destroy = false)
		{
			givenID = id;
			targetSource = target;
			destroyWhenFinished = destroy;
		}
		
		public void DestroyAudioSource()
		{
			if (targetSource == null)
			{
				return;
			}
			
			// Destroys only the AudioSource component, not the GameObject it is on.
			GameObject.Destroy(targetSource);
		}
		
		public bool isPaused{
			get
			{
				return _paused;
			}
		}
		
		public void Stop()
		{
			if (targetSource == null)
			{
				return;
			}
			
			targetSource.Stop();
			if (_paused)
			{
				// A stopped sound is no longer held, so the next Play starts it at its saved pitch.
				targetSource.pitch = previousPitch;
				_paused = false;
			}
		}
		
		/// <summary>
		/// A paused sound resumes from where it was held by getting its pitch back; otherwise
		/// AudioSource.Play starts the clip from the beginning.
		/// </summary>
		public void Play()
		{
			if (targetSource == null)
			{
				return;
			}
			if (_paused)
			{
				targetSource.pitch = previousPitch;
				_paused = false;
			}else{
			    targetSource.Play();
			}
		}
		
		/// <summary>
		/// Holds the sound at pitch 0 rather than pausing the source; SoundSystem checks isPaused
		/// as well as isPlaying before dropping a handle, so a held sound keeps its handle. Pausing
		/// twice keeps the first saved pitch.
		/// </summary>
		public void Pause()
		{
			if (targetSource == null)
			{
				return;
			}
			if (!_paused)
			{
				previousPitch = targetSource.pitch;
			}
			targetSource.pitch = 0;
			_paused = true;
		}
		
		public bool isPlaying{
			get{
				if (targetSource == null)
				{
					return false;
				}
				return targetSource.isPlaying;
			}
		}
		
		public bool mute{
			get{ 
				if (targetSource != null)
				{
					return targetSource.mute;
				}
				
				// With no source the sound counts as muted.
				return true;
			}
			set{
				if (targetSource != null)
				{
					targetSource.mute = value;
				}
			}
		}
		
		#region Properties
		
		#region Main
		public bool loop{
			get{ 
				if (targetSource != null)
				{
					return targetSource.loop;
				}
				
				return false;
			}
			set{
				if (targetSource != null)
				{
					targetSource.loop = value;
				}
			}
		}
		
		public float volume{
			// Returns the scaled value the source plays at, not playVolume, so assigning volume
			// from volume would scale it twice; ApplyVolume assigns from playVolume.
			get{ 
				if (targetSource != null)
				{
					return targetSource.volume;
				}
				
				return 0;
			}
			// The value is kept as playVolume and the source gets it scaled by the named level and
			// the master level, e.g. 0.5 with sfx 0.8 and master 0.5 gives 0.2.
			set{
				if (targetSource != null)
				{
					float volumeOption = 1.0f;
					// The default sfx name reads soundVolume directly; other names go through
					// GetVolume, which gives 1 for a name with no saved level.
					if (volumeName == "UBSSsfx")
					{
						volumeOption = SoundSystem.soundVolume;
					}else
					{
						volumeOption = SoundSystem.instance.GetVolume(volumeName);
					}
					
					playVolume = value;
					targetSource.volume = value*(volumeOption*SoundSystem.masterVolume);
				}
			}
		}
		
		public float pitch{
			get{ 
				if (targetSource != null)
				{
					// While paused the source's pitch is 0, so the saved pitch is reported
					// instead.
					if (_paused)
					{
						return previousPitch;
					}else
					{
						return targetSource.pitch;
					}
				}
				
				return 0;
			}
			set{
				if (targetSource != null)
				{
					// A pitch set while paused is kept for resume, since writing it to the source
					// would make the held sound audible.
					if (_paused)
					{
						previousPitch = value;
					}else
					{
						targetSource.pitch = value;
					}
				}
			}
		}
		
		public float pan{
			get{ 
				if (targetSource != null)
				{
					return targetSource.panStereo;
				}
				
				return 0;
			}
			set{
				if (targetSource != null)
				{
					targetSource.panStereo = value;
				}
			}
		}
		#endregion
		
		#region 3D Settings
		
		/// <summary>
		/// Maps to spatialBlend, where 0 is fully 2D and 1 fully 3D.
		/// </summary>
		public float panLevel{
			get{ 
				if (targetSource != null)
				{
					return targetSource.spatialBlend;
				}
				
				return 0;
			}
			set{
				if (targetSource != null)
				{
					targetSource.spatialBlend = value;
				}
			}
		}
		
		public float spread{
			get{ 
				if (targetSource != null)
				{
					return targetSource.spread;
				}
				
				return 0;
			}
			set{
				if (targetSource != null)
				{
					targetSource.spread = value;
				}
			}
		}
		
		public float dopplerLevel{
			get{ 
				if (targetSource != null)
				{
					return targetSource.dopplerLevel;
				}
				
				return 1;
			}
			set{
				if (targetSource != null)
				{
					targetSource.dopplerLevel = value;
				}
			}
		}
		
		/// <summary>
		/// The defaults without a source (1 here, 500 below) match distanceMinMax in
		/// AudioSource3DSettings.
		/// </summary>
		public float minDistance{
			get{ 
				if (targetSource != null)
				{
					return targetSource.minDistance;
				}
				
				return 1;
			}
			set{
				if (targetSource != null)
				{
					targetSource.minDistance = value;
				}
			}
		}
		
		public float maxDistance{
			get{ 
				if (targetSource != null)
				{
					return targetSource.maxDistance;
				}
				
				return 500;
			}
			set{
				if (targetSource != null)
				{
					targetSource.maxDistance = value;
				}
			}
		}
		
		public AudioRolloffMode rooloff{
			get{ 
				if (targetSource != null)
				{
					return targetSource.rolloffMode;
				}
				
				return 0;
			}
			set{
				if (targetSource != null)
				{
					targetSource.rolloffMode = value;
				}
			}
		}
		
		public bool bypassEffects{
			get{ 
				if (targetSource != null)
				{
					return targetSource.bypassEffects;
				}
				
				return false;
			}
			set{
				if (targetSource != null)
				{
					targetSource.bypassEffects = value;
				}
			}
		}
		#endregion
		#endregion
	}
}
