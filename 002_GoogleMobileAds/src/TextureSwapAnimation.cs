/*
 * Flipbook animator that swaps the renderer's main texture through named frame sequences. Play
 * selects a sequence, sets the frame duration and shows the first frame at once. Update then shows
 * one frame each time frameTime elapses, looping or stopping with a callback. currentFrame always
 * holds the index of the next frame to show.
 */
using UnityEngine;

public class TextureSwapAnimation : MonoBehaviour 
{
	
	[System.Serializable]
	public class AnimationData
	{
		[System.Serializable]
		public class Frame
		{
			public Texture frame;
			/// <summary>
			/// Per-frame duration in seconds, used only when useCustomFrameLength is set.
			/// </summary>
			public float length = 0.42f;
		}
		
		public bool playOnStart;
		public bool playOnOnce;
		public bool useCustomFrameLength;
		
		public bool useFrameTime;
		
		public string name = string.Empty;
		public Frame[] frames = new Frame[0];
		public float fps = 8;
		public float frameTime = 0.042f;
		
	}
	
	public AnimationData[] animations;
	public Renderer targetRenderer;
	
	/// <summary>
	/// Index of the next frame to show, not the one on screen; -1 in currentAnimation means nothing
	/// selected.
	/// </summary>
	int currentFrame = 0;
	int currentAnimation = -1;
	bool playing;
	float frameTime;
	float currentFrameTime;
	
	public StandardDelegates.StringDelegate finishedPlayingAnimation;
	public StandardDelegates.StringDelegate stoppedPlayingAnimation;
	
	public void Start()
	{
		// Only the first animation marked playOnStart is played.
		foreach(AnimationData a in animations)
		{
			if(a.playOnStart)
			{
				Play(a.name);
				break;
			}
		}
	}
	
	public void Update()
	{
		if(currentAnimation == -1 || currentAnimation >= animations.Length)
			return;
		if(playing)
		{
			currentFrameTime += Time.deltaTime;
			bool finished = false;
			// Any time past frameTime is discarded when the counter is zeroed.
			if(currentFrameTime >= frameTime)
			{
				currentFrameTime = 0.0f;
				// With 3 frames, Play shows frame 0, and then ticks show frames 1 and 2. The next
				// tick finds index 3, wraps it to 0, and either stops or shows frame 0.
				if(currentFrame >= animations[currentAnimation].frames.Length)
				{
					currentFrame = 0;
					if(animations[currentAnimation].playOnOnce)
					{
						// A once-only animation stops on its last frame; the callback may play
						// another one.
						playing = false;
						if(finishedPlayingAnimation != null)
							finishedPlayingAnimation(animations[currentAnimation].name);
						finished = true;
					}
				}
				// Skipping assignment after a finish keeps the last frame visible and leaves any
				// frame a callback's Play set.
				if(!finished)
				{
					AssignFrame (currentFrame, animations[currentAnimation].frames);
					// The length read is that of the frame just shown, before currentFrame
					// advances.
					if(animations[currentAnimation].useCustomFrameLength)
					{
						frameTime = animations[currentAnimation].frames[currentFrame].length;
					}
					currentFrame++;
				}
			}
		}
	}
	
	public void Play(string animationName)
	{
		bool found = false;
		for(int i = 0; i < animations.Length; i++)
		{
			if(animations[i].name == animationName)
			{
				found = true;
				// Replaying the current animation doesn't rewind it. Below, it shows the current
				// index and advances by one.
				if(i != currentAnimation)
				{
					currentAnimation = i;
					currentFrame = 0;
					currentFrameTime = 0.0f;
					if(animations[i].useFrameTime)
					{
						frameTime = animations[i].frameTime;
					}
					// Custom lengths outrank frameTime, which outranks fps; fps 8 gives 0.125 s.
					// With custom lengths on, no frames and useFrameTime off, the previous
					// frameTime is kept.
					if(animations[i].useCustomFrameLength)
					{
						if(animations[i].frames.Length > 0)
						{
							frameTime = animations[i].frames[0].length;
						}
					}
					else if(!animations[i].useFrameTime)
					{
						frameTime = (1.0f / animations[i].fps);
					}
				}
			}
		}
		// Runs even when the name wasn't found, showing a frame of the previously selected
		// animation before the frame index is reset below.
		if(currentAnimation != -1)
		{
			AssignFrame (currentFrame, animations[currentAnimation].frames);
			currentFrame++;
		}
		playing = found;
		if(!found)
		{
			currentFrame = 0;
			currentFrameTime = 0.0f;
		}
	}
	
	public void Stop()
	{
		playing = false;
		currentFrame = 0;
		currentFrameTime = 0.0f;
	}
	
	public void Pause()
	{
		playing = false;
	}
	
	/// <summary>
	/// Returns the string "null" when nothing is selected. After Stop or Pause it still names the
	/// last animation, since currentAnimation isn't cleared.
	/// </summary>
	public string GetCurrentPlayingAnimationName()
	{
		if(currentAnimation < 0 || currentAnimation >= animations.Length)
			return("null");
		return(animations[currentAnimation].name);
	}
	
	void AssignFrame(int frameIndex, AnimationData.Frame[] frames)
	{
		if(targetRenderer == null)
		{
			Debug.LogWarning("Null Target Renderer");
			return;
		}
		if(frames.Length == 0)
		{
			Debug.LogWarning("No frames in 2D texture animator");
			return;
		}
		// An index past the end is ignored, leaving the current texture.
		if(frameIndex < frames.Length)
			targetRenderer.material.SetTexture("_MainTex", frames[frameIndex].frame);
	}
}
