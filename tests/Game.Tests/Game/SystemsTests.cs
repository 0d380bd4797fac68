/*
 * Tests the XP and level bar, the sound system, the settings actions, console commands and
 * achievements. Each scene is built inside EngineLoop.Build, advanced with Frames, and driven with
 * Press, OnKey and EngineLoop.Send. The XP tests write PlayerPrefs before calling XPScene. Kill
 * then fakes an enemy hit, and the tests check the saved XP, the level text and the bar mesh
 * width. The sound tests share SoundScene and read volumes, mute state and playing clips back
 * through the SoundSystem indexer and its child AudioSources.
 */
using System;
using CydeVex;
using DordaRen;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;
using ConsoleCommand = Galnenix.ConsoleCommand;

namespace Game.Tests
{
    public class GameSystemsTests : GameTest
    {
        /// <summary>
        /// Set by XPScene and read by Kill, BarWidth and the XP assertions, so they stay null in
        /// tests that never call XPScene.
        /// </summary>
        private ThreePointSplice bar;
        private TextMesh levelText;
        private PlayerController player;

        /// <summary>
        /// Builds one entry of a texture-by-value table covering min to max. The tests pass
        /// adjacent ranges such as 0–0.6 and 0.6–1, or 0–1 and 2–3.
        /// </summary>
        private static TextureByBase.RegionTexture Region(Texture texture, float min, float max)
        {
            return new TextureByBase.RegionTexture { textureToDisplay = texture, range = new Vector2(min, max) };
        }

        // The game's HUD level text and bar (2 wide), its XPControler and GameController, and a player.
        private void XPScene()
        {
            // The whole scene is created before any frame runs. The first assertions in the XP
            // tests expect the level text and bar to reflect PlayerPrefs already after the single
            // Frames(1) below.
            EngineLoop.Build(() =>
            {
                Add<GameController>();
                GameInterfaceController ui = Add<GameInterfaceController>();
                ui.levelText = levelText = Add<TextMesh>();
                GameObject barObject = new GameObject("bar");
                barObject.AddComponent<MeshFilter>();
                ui.barSplicer = bar = barObject.AddComponent<ThreePointSplice>();
                // The bar is anchored left and fullBarWidth is 2, so the measured mesh width is 2
                // times the progress fraction: 40 of 100 XP gives 0.8.
                bar.anchor = EMeshAnchor.left;
                ui.fullBarWidth = 2f;
                Add<XPControler>();
                GameObject p = new GameObject("player");
                p.tag = "Player";
                player = p.AddComponent<PlayerController>();
                player.jumpAni = p.AddComponent<TextureSwapAnimation>();
            });
            Frames(1);
        }

        // A boosting player's attack collider meets an enemy, as physics reports it.
        private void Kill()
        {
            // The attack object is tagged PlayerAttack, parented to the player, and Boost is
            // called before the hit. The M13 numbers show each such kill adds 10 XP (40 to 50).
            GameObject enemy = new GameObject("enemy");
            enemy.AddComponent<EnemyHitBox>();
            GameObject attack = new GameObject("attack");
            attack.tag = "PlayerAttack";
            attack.transform.parent = player.transform;
            player.Boost();
            // Delivers OnTriggerEnter straight to the enemy with the attack's new SphereCollider
            // as argument. The following frame lets the XP controller and HUD update.
            EngineLoop.Send(enemy, "OnTriggerEnter", attack.AddComponent<SphereCollider>());
            Frames(1);
        }

        private float BarWidth()
        {
            // Reads the width from the generated mesh bounds rather than a field, so it checks
            // what the splicer actually built.
            return bar.GetComponent<MeshFilter>().sharedMesh.bounds.size.x;
        }

        [Fact]
        public void M13_KillAddsXPSavedAndShownOnTheLevelBar()
        {
            // Written before the scene exists so the controllers read it when they start. The text
            // "1" and width 0.8 show 40 of a 100 XP threshold at the first level.
            PlayerPrefs.SetInt("CurrentXP", 40);
            XPScene();
            Assert.Equal("1", levelText.text);
            Assert.Equal(0.8f, BarWidth(), 4);
            Kill();
            // 40 + 10 = 50 is saved, and the bar grows to 2 × 50 / 100 = 1.
            Assert.Equal(50, PlayerPrefs.GetInt("CurrentXP"));
            Assert.Equal(1f, BarWidth(), 4);
        }

        [Fact]
        public void XPThresholdGrowsTenPercentPerLevelAndOverflowIsDiscarded()
        {
            PlayerPrefs.SetInt("CurrentLevel", 2);
            PlayerPrefs.SetInt("CurrentXP", 115);
            XPScene();
            // The width 2 × 115 / 120 means the threshold at level 2 is 120 XP.
            Assert.Equal(2f * 115 / 120, BarWidth(), 4);
            Kill();
            // 115 + 10 = 125 passes 120, so the level becomes 3 and XP restarts at 0; the surplus
            // 5 is not carried over.
            Assert.Equal(3, PlayerPrefs.GetInt("CurrentLevel"));
            Assert.Equal(0, PlayerPrefs.GetInt("CurrentXP"));
            Assert.Equal("3", levelText.text);
            Kill();
            // One more kill gives 10 XP, and the bar shows 10 of the level 3 threshold of 130.
            Assert.Equal(2f * 10 / 130, BarWidth(), 4);
        }

        // A SoundSystem holding the clip "beep" and playing the music "theme" from Resources.
        private static SoundSystem SoundScene()
        {
            // The theme is only reachable by name through Resources, while beep is handed over
            // directly in startLoadClips.
            Resources.Register("theme", new AudioClip("theme", 60f));
            SoundSystem sound = Add<SoundSystem>();
            sound.startLoadClips.Add(new AudioClip("beep", 5f));
            sound.checkResources = true;
            sound.startingMusic = "theme";
            // The mute flag is static and outlives a scene.
            SoundSystem.mute = false;
            return sound;
        }

        private static AudioSource[] Playing(SoundSystem sound, string clip)
        {
            // The pooled sources are children of the SoundSystem, so filtering them by isPlaying
            // and clip name finds what a call started.
            return Array.FindAll(sound.GetComponentsInChildren<AudioSource>(), a => a.isPlaying && a.clip.name == clip);
        }

        [Fact]
        public void M14_SoundActionsPlayAtTheirVolumeFollowTheSettingAndMute()
        {
            SoundSystem sound = null;
            AudioSource jingle = null;
            Renderer muteIcon = null, volumeIcon = null;
            Texture muted = new Texture2D(1, 1), unmuted = new Texture2D(1, 1), quiet = new Texture2D(1, 1), loud = new Texture2D(1, 1);
            EngineLoop.Build(() =>
            {
                sound = SoundScene();
                GameObject panel = new GameObject("panel");
                jingle = panel.AddComponent<AudioSource>();
                jingle.clip = new AudioClip("jingle", 10f);
                jingle.playOnAwake = false;
                panel.AddComponent<StopAudioSourceOnDisable>().source = jingle;
                PlaySoundAction play = Add<PlaySoundAction>();
                play.sound = "beep";
                play.volume = 0.8f;
                Play3DSoundAction play3D = Add<Play3DSoundAction>();
                play3D.sound = "beep";
                play3D.volume = 0.5f;
                play3D.targetLocation = new GameObject("spot").transform;
                play3D.targetLocation.position = new Vector3(3, 4, 0);
                PlayAudioSourceAction playSource = Add<PlayAudioSourceAction>();
                playSource.source = jingle;
                OnKey(KeyCode.Space, play, play3D, playSource);
                OnKey(KeyCode.M, Add<ToggleMuteAction>());
                TextureOnMuted onMuted = Add<TextureOnMuted>();
                onMuted.targetRenderer = muteIcon = onMuted.gameObject.AddComponent<MeshRenderer>();
                onMuted.mutedTexture = muted;
                onMuted.notMutedTexture = unmuted;
                TextureByVolume byVolume = Add<TextureByVolume>();
                byVolume.adjustByVolume = EVolumeType.sfx;
                byVolume.targetToChange = volumeIcon = byVolume.gameObject.AddComponent<MeshRenderer>();
                byVolume.textures = new[] { Region(quiet, 0f, 0.6f), Region(loud, 0.6f, 1f) };
            });
            Frames(1);
            // After the first frame the starting music plays at full volume.
            Assert.Equal(1f, Playing(sound, "theme")[0].volume);
            Assert.Same(unmuted, muteIcon.material.mainTexture);
            // The default sfx volume lies in the 0.6–1 region, so the loud texture is shown.
            Assert.Same(loud, volumeIcon.material.mainTexture);
            Press(KeyCode.Space);
            AudioSource[] beeps = Playing(sound, "beep");
            // Each action plays at its own volume: 0.8 for the 2D beep and 0.5 for the 3D one.
            Assert.Equal(new[] { 0.8f, 0.5f }, Array.ConvertAll(beeps, b => b.volume));
            // The 3D beep's source is moved to the target's position.
            Assert.Equal(new Vector3(3, 4, 0), beeps[1].transform.position);
            Assert.True(jingle.isPlaying);
            SoundSystem.soundVolume = 0.5f;
            // Changing soundVolume rescales sources already playing: 0.8 × 0.5 = 0.4 and 0.5 × 0.5
            // = 0.25.
            Assert.Equal(new[] { 0.4f, 0.25f }, Array.ConvertAll(beeps, b => b.volume));
            Press(KeyCode.M);
            // Mute reaches both the sfx source and the music source.
            Assert.True(beeps[0].mute && sound.GetMusicSource().mute);
            Assert.Same(muted, muteIcon.material.mainTexture);
            // The icon now shows quiet because the sfx volume of 0.5 lies in the 0–0.6 region.
            Assert.Same(quiet, volumeIcon.material.mainTexture);
            Press(KeyCode.Space);
            Assert.Equal(2, Playing(sound, "beep").Length);
            Press(KeyCode.M);
            Assert.False(SoundSystem.mute);
            // StopAudioSourceOnDisable stops the jingle as soon as its object is deactivated.
            jingle.gameObject.active = false;
            Assert.False(jingle.isPlaying);
        }

        [Fact]
        public void VolumeSettingsScalePlayingSoundsByMasterTimesTheirType()
        {
            SoundSystem sound = null;
            EngineLoop.Build(() => sound = SoundScene());
            Frames(1);
            int sfx = SoundSystem.Play("beep", 0.8f);
            int voice = sound.PlaySound("beep", 0.5f, "voice");
            SoundSystem.masterVolume = 0.5f;
            SoundSystem.musicVolume = 0.6f;
            SoundSystem.soundVolume = 0.5f;
            sound.SetVolume("voice", 0.4f);
            // Volume is the sound's own value times master times its type: 0.8 × 0.5 × 0.5 = 0.2
            // for sfx, and 0.5 × 0.5 × 0.4 = 0.1 for the voice sound.
            Assert.Equal(0.2f, sound[sfx].volume, 4);
            Assert.Equal(0.1f, sound[voice].volume, 4);
            // Music follows the same rule: master 0.5 × music 0.6 = 0.3.
            Assert.Equal(0.3f, sound.GetMusicSource().volume, 4);
        }

        [Fact]
        public void FreshSaveLevelsUpAtLevelOneXP()
        {
            XPControler xp = null;
            EngineLoop.Build(() => (xp = Add<XPControler>()).levelOneXP = 200);
            // 150 of 200 does not level up, so no level key is written yet.
            xp.AddToXP(150);
            Assert.False(PlayerPrefs.HasKey("CurrentLevel"));
            // Reaching exactly levelOneXP (200) saves level 2.
            xp.AddToXP(50);
            Assert.Equal(2, PlayerPrefs.GetInt("CurrentLevel"));
        }

        [Fact]
        public void SoundsPlayedAfterAnUnmuteAreHeardOnSourcesMutedBefore()
        {
            SoundSystem sound = null;
            EngineLoop.Build(() => sound = SoundScene());
            Frames(1);
            SoundSystem.Play("beep");
            SoundSystem.Play3D("beep", Vector3.zero);
            SoundSystem.mute = true;
            // The sources are muted for many frames before the unmute, so the beeps played
            // afterwards reuse sources that were muted.
            Frames(60);
            SoundSystem.mute = false;
            int click = SoundSystem.Play("beep"), spot = SoundSystem.Play3D("beep", Vector3.zero);
            Assert.False(sound[click].mute || sound[spot].mute);
        }

        [Fact]
        public void AVolumeChangeSkipsASoundOfAnotherSettingOnASourceJustFreed()
        {
            SoundSystem sound = null;
            EngineLoop.Build(() => sound = SoundScene());
            Frames(1);
            SoundSystem.Play("beep");
            SoundSystem.Play("beep");
            // Waits frame by frame until both 5-second beeps have ended, leaving their sources
            // free.
            while (Playing(sound, "beep").Length > 0)
            {
                Frames(1);
            }
            int voice = sound.PlaySound("beep", "voice");
            // The voice sound took a just-freed source but belongs to the voice setting, so an sfx
            // change must leave its volume at 1.
            SoundSystem.soundVolume = 0.25f;
            Assert.Equal(1f, sound[voice].volume);
        }

        [Fact]
        public void MusicPlayedOrStoppedWithoutAFadeEndsTheFadeUnderWay()
        {
            SoundSystem sound = null;
            EngineLoop.Build(() => sound = SoundScene());
            Frames(1);
            Resources.Register("calm", new AudioClip("calm", 60f));
            AudioSource music = sound.GetMusicSource();
            // The test's name reads the third argument as the fade. A fade toward calm starts here
            // and advances one frame before theme is played without one.
            sound.PlayMusic("calm", true, true);
            Frames(1);
            sound.PlayMusic("theme", true, false);
            Frames(10);
            Assert.True(music.isPlaying && music.clip.name == "theme");
            // Ten frames later theme plays at full volume, so the earlier fade no longer acts on
            // the source.
            Assert.Equal(1f, music.volume);
            sound.PlayMusic("calm", true, true);
            Frames(1);
            // Stopping without a fade during a fade must leave the source stopped after ten
            // frames.
            sound.StopMusic(false);
            Frames(10);
            Assert.False(music.isPlaying);
        }

        [Fact]
        public void APausedSoundStoppedThenPlayedStartsAgain()
        {
            SoundSystem sound = null;
            EngineLoop.Build(() => sound = SoundScene());
            Frames(1);
            PlayingID beep = sound[SoundSystem.Play("beep")];
            beep.Pause();
            // The sound is stopped while paused; Play must then restart it at normal pitch.
            beep.Stop();
            beep.Play();
            Frames(1);
            Assert.True(beep.isPlaying);
            Assert.Equal(1f, beep.pitch);
        }

        [Fact]
        public void AFullPoolCutsOffTheLeastImportantSoundNotTheMostImportant()
        {
            SoundSystem sound = null;
            // Only two 2D sources are allowed, so the third sound must take one over.
            EngineLoop.Build(() => (sound = SoundScene()).maxAudio2DSources = 2);
            Frames(1);
            Resources.Register("boom", new AudioClip("boom", 5f));
            SoundSystem.Play("beep", 0);
            SoundSystem.Play("beep", 255);
            Assert.NotEqual(-1, SoundSystem.Play("boom", 100));
            // In Unity a lower priority value is more important. The surviving beep has priority
            // 0, so the one at 255 was cut for boom at 100.
            Assert.Equal(new[] { 0 }, Array.ConvertAll(Playing(sound, "beep"), a => a.priority));
        }

        [Fact]
        public void M15_SettingsButtonRunsItsDeviceActionsAndTheConsoleClearsPrefs()
        {
            // Difficulty 2 falls in hard's 2–3 region, which the first frame must show.
            PlayerPrefs.SetInt("difficulty", 2);
            Texture easy = new Texture2D(1, 1), hard = new Texture2D(1, 1);
            Renderer icon = null, tick = null;
            TextMesh label = null;
            EngineLoop.Build(() =>
            {
                Add<LocalisationSystem>();
                Add<PreventAndroidSleep>();
                Add<DeletePlayerPrefsCommand>();
                TextureByPlayerPref byPref = Add<TextureByPlayerPref>();
                byPref.prefString = "difficulty";
                byPref.targetToChange = icon = byPref.gameObject.AddComponent<MeshRenderer>();
                byPref.textures = new[] { Region(easy, 0, 1), Region(hard, 2, 3) };
                CheckboxAction checkbox = Add<CheckboxAction>();
                RendererActivityOnCheckbox activity = Add<RendererActivityOnCheckbox>();
                activity.myCheckbox = checkbox;
                activity.myRenderer = tick = activity.gameObject.AddComponent<MeshRenderer>();
                LocaliseString text = Add<LocaliseString>();
                label = text.gameObject.AddComponent<TextMesh>();
                text.texts.Add(new LocaliseString.LocalisedText { language = LocalisationSystem.ELanguage.english, text = "Play" });
                text.texts.Add(new LocaliseString.LocalisedText { language = LocalisationSystem.ELanguage.french, text = "Jouer" });
                ChangeLocalisationAction french = Add<ChangeLocalisationAction>();
                french.language = LocalisationSystem.ELanguage.french;
                french.setupLocalTextOnDo.Add(text);
                CaptureScreenshotAction shot = Add<CaptureScreenshotAction>();
                shot.screenshotSupersize = 2;
                PhoneURLAction phone = Add<PhoneURLAction>();
                phone.number = "5550100";
                OnKey(KeyCode.Return, checkbox, french, shot, phone, Add<GCCollectAction>());
            });
            Frames(1);
            Assert.Same(hard, icon.material.mainTexture);
            // The tick renderer is off while the checkbox is unchecked.
            Assert.False(tick.enabled);
            Assert.Equal("Play", label.text);
            // A sleep timeout of -1 is Unity's never-sleep setting, applied by
            // PreventAndroidSleep.
            Assert.Equal(-1, Screen.sleepTimeout);
            // Records the generation-2 collection count so GCCollectAction's forced collection can
            // be detected after the key press.
            int collections = GC.CollectionCount(2);
            Press(KeyCode.Return);
            Assert.True(tick.enabled);
            Assert.Equal("Jouer", label.text);
            // The screenshot name embeds the date and time in fixed-width fields.
            Assert.Matches(@"^screenshot year\(\d{4}-\d\d-\d\d\) time\(\d\d-\d\d-\d\d\)\.png$", ScreenCapture.LastPath);
            Assert.Equal(2, ScreenCapture.LastSuperSize);
            Assert.Equal("tel://5550100", Application.LastOpenedURL);
            Assert.True(GC.CollectionCount(2) > collections);
            // Run returns how many commands ran.
            Assert.Equal(1, ConsoleCommand.Run("DeletePrefs"));
            Frames(1);
            Assert.False(PlayerPrefs.HasKey("difficulty"));
            // After the prefs are cleared and a frame passes, the icon leaves hard for easy.
            Assert.Same(easy, icon.material.mainTexture);
        }

        [Theory]
        [InlineData("DeletePlayerPrefs all", 1)]
        [InlineData("deleteprefs", 0)]
        [InlineData("Delete", 0)]
        [InlineData("   ", 0)]
        public void ConsoleLineRunsOnlyTheCommandNamedByItsFirstWord(string line, int ran)
        {
            Add<DeletePlayerPrefsCommand>();
            PlayerPrefs.SetInt("HighScore1", 12);
            Assert.Equal(ran, ConsoleCommand.Run(line));
            Assert.Equal(ran == 0, PlayerPrefs.HasKey("HighScore1"));
        }

        /// <summary>
        /// A minimal IAchievement. Only id and percentCompleted hold values; the other properties
        /// are fixed.
        /// </summary>
        internal class PlatformAchievement : IAchievement
        {
            public string id { get; set; }
            public double percentCompleted { get; set; }
            public bool completed { get { return false; } }
            public bool hidden { get { return false; } }
            public DateTime lastReportedDate { get { return DateTime.Now; } }
        }

        [Fact]
        public void AchievementCompletionIsToldOnceAndCappedAt100()
        {
            IncremetaryAchievement climb = new IncremetaryAchievement();
            climb.Assign(new PlatformAchievement { id = "climb" }, new AchievementType { amountToAimFor = 3 });
            BooleanAchievement win = new BooleanAchievement { id = "win" };
            Achievement streak = new Achievement { id = "streak" };
            // Runs every completion twice, so each logged name must appear once.
            for (int i = 0; i < 2; i++)
            {
                climb.IncrementBy(5);
                win.Complete();
                streak.percentCompleted = 120;
            }
            // Substring(28) strips the 28-character prefix "Log: Achievement completed: ".
            Assert.Equal(new[] { "climb", "win", "streak" }, Debug.Messages.FindAll(m => m.StartsWith("Log: Achievement completed: ")).ConvertAll(m => m.Substring(28)));
            Assert.Equal(100.0, Social.reportedProgress["climb"]);
            // Two increments of 5 against an aim of 3 stop the count at 3 and report 100, and
            // streak's 120 is reported as 100.
            Assert.Equal(3, climb.currentAmount);
            Assert.Equal(100.0, Social.reportedProgress["streak"]);
        }
    }
}
