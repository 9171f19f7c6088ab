/*
 * xUnit tests that drive the game's start flow through a simulated engine. Each test boots the
 * app, can adjust components on it through a callback passed to Boot, and then taps named objects.
 * Tests move simulated time forward with Engine.Run or Engine.Step and assert on scenes,
 * PlayerPrefs, sprites, audio, opened URLs and logged ad lines. Some tests set PlayerPrefs,
 * reachability or MyAdsManager's static ad state before or between those steps.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The first scene, the policy, the home screen, the ads and the loading screen.
/// </summary>
public class StartTests : GameTest
{
	/// <summary>
	/// Policy reply of pipe-separated key=value pairs with every flag off, case 3 and both times 1.
	/// The test below that hides everything uses it.
	/// </summary>
	const string OffPolicy = "privacy=off|policy=off|case=3|showTime=1|loadTime=1|RW=off|IS=off|image=off|language=en";

	[Fact]
	public void Terms_ok_opens_the_intro_and_the_other_button_its_url()
	{
		Boot();
		Tap("TermsRead");
		// TermsRead only opens the terms URL, and TermsOk is what moves the game to Intro.
		Assert.Equal("https://example.com/terms", Engine.LastUrl);
		Tap("TermsOk");
		Assert.Equal("Intro", Application.loadedLevelName);
	}

	[Fact]
	public void Intro_jingle_starts_after_one_and_a_half_seconds()
	{
		Load("Intro");
		AudioSource jingle = Find<AudioSource>("Jingle");
		// 1.3 s is still before the 1.5 s start, and the extra 0.3 s brings the total to 1.6 s,
		// which is past it.
		Engine.Run(1.3f);
		Assert.False(jingle.isPlaying);
		Engine.Run(0.3f);
		Assert.True(jingle.isPlaying);
	}

	[Fact]
	public void Sound_tap_flips_the_preference_the_sprite_and_the_kept_music()
	{
		Boot();
		Load("Home");
		AudioSource music = Find<AudioSource>("Music");
		Assert.True(music.isPlaying);
		Tap("Sound");
		// A stored Sound value of 1 means muted and 0 means on. The sprite and the music follow
		// the stored value.
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.Equal("sound off", SpriteOf(GameObject.Find("Sound")));
		Assert.False(music.isPlaying);
		Tap("Sound");
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		Assert.Equal("sound on", SpriteOf(GameObject.Find("Sound")));
		Assert.True(music.isPlaying);

		// A new controller with time 1 and isNowPlay set waits for its delay. It is silent at 0.9
		// s and playing by 1.1 s.
		PlaySoundController later = new GameObject("Later").AddComponent<PlaySoundController>();
		later.source = later.gameObject.AddComponent<AudioSource>();
		later.time = 1;
		later.isNowPlay = true;
		Engine.Run(0.9f);
		Assert.False(later.source.isPlaying);
		Engine.Run(0.2f);
		Assert.True(later.source.isPlaying);
	}

	[Fact]
	public void With_sound_off_neither_music_nor_sounds_play()
	{
		// The mute is stored before Boot. Even an explicit Play() afterwards produces no sound.
		PlayerPrefs.SetInt("Sound", 1);
		Boot();
		PlaySoundController later = new GameObject("Later").AddComponent<PlaySoundController>();
		later.source = later.gameObject.AddComponent<AudioSource>();
		later.isNowPlay = true;
		Engine.Run(1);
		later.Play();
		Assert.False(later.source.isPlaying);
		Assert.False(Find<AudioSource>("Music").isPlaying);
	}

	[Fact]
	public void Remote_policy_sets_flags_times_ads_and_promo_then_reads_the_end_policy()
	{
		// The callback sets case 1, but the remote reply overwrites it with 2. The reply also sets
		// showTime 2 and loadTime 5. The end promo id stays null until 3 s have run.
		Boot(app => app.GetComponent<LoadRemotePolicy>().caseToUse = 1);
		LoadRemotePolicy policy = Find<LoadRemotePolicy>("LoadAdsApp");
		Assert.Equal(LoadRemotePolicy.ParentsControl.On, policy.BtPrivacyShow);
		Assert.Equal(LoadRemotePolicy.PolicyControl.On, policy.PolicyShow);
		Assert.Equal(2, policy.caseToUse);
		Assert.Equal(2, policy.showTime);
		Assert.Equal(5, policy.loadTime);
		LoadXmlImage promo = Find<LoadXmlImage>("LoadAdsApp");
		Assert.Equal("com.example.promo", promo.GooglePlayId);
		Assert.Equal(8, promo.mySprite.texture.width);
		Assert.Null(promo.GooglePlayIdEnd);
		Assert.True(MyAdsManager.interstitial.IsLoaded());
		Engine.Run(3);
		Assert.Equal("com.example.promo", promo.GooglePlayIdEnd);
		NoErrors();
	}

	[Theory]
	[InlineData(null)]
	[InlineData("privacy=on|policy=off|case=1")]
	public void A_failed_or_short_policy_reply_keeps_the_inspector_values(string reply)
	{
		Boot(app =>
		{
			app.GetComponent<LoadRemotePolicy>().caseToUse = 3;
			app.GetComponent<LoadRemotePolicy>().LinkServer = reply == null ? Scenes.Server("missing.txt") : Reply(reply);
		});
		LoadRemotePolicy policy = Find<LoadRemotePolicy>("LoadAdsApp");
		Assert.Equal(3, policy.caseToUse);
		Assert.Equal(LoadRemotePolicy.PolicyControl.On, policy.PolicyShow);
		Assert.Equal(LoadRemotePolicy.ParentsControl.Off, policy.BtPrivacyShow);
		Assert.Null(Find<LoadXmlImage>("LoadAdsApp").GooglePlayId);
	}

	[Fact]
	public void Privacy_button_and_policy_popup_follow_the_flags_and_the_connection()
	{
		Boot();
		Load("Home");
		Assert.True(Shown("Privacy"));
		Assert.True(Shown("PolicyPopup"));
		// Losing the connection hides the privacy button after a single frame.
		Find<TestConnect>("LoadAdsApp").Connected = false;
		Engine.Step();
		Assert.False(Shown("Privacy"));
	}

	[Fact]
	public void Flags_off_hide_privacy_popup_and_promo_and_load_no_interstitial()
	{
		Boot(app => app.GetComponent<LoadRemotePolicy>().LinkServer = Reply(OffPolicy));
		Load("Home");
		Assert.False(Shown("Privacy"));
		Assert.False(Shown("PolicyPopup"));
		Assert.False(Shown("Promo"));
		Assert.False(MyAdsManager.interstitial.IsLoaded());
	}

	[Fact]
	public void Offline_the_privacy_button_and_the_promo_stay_hidden()
	{
		// No reachability and a missing connection check URL together mean the app counts as
		// offline.
		Application.internetReachability = NetworkReachability.NotReachable;
		Boot(app => app.GetComponent<TestConnect>().url = Scenes.Server("missing.txt"));
		Load("Home");
		Engine.Step();
		Assert.False(Shown("Privacy"));
		Assert.False(Shown("Promo"));
	}

	[Fact]
	public void Promo_shows_the_picture_for_the_language_and_opens_the_store()
	{
		Boot();
		Engine.Run(3);
		Load("Home");
		// The XmlImage is attached after Home loads. The next step gives it the end sprite.
		XmlImage end = Scenes.Button("EndPromo").AddComponent<XmlImage>();
		end.myXmlImage = end.GetComponent<SpriteRenderer>();
		Engine.Step();
		LoadXmlImage promo = Find<LoadXmlImage>("LoadAdsApp");
		Assert.Same(promo.mySprite, Find<SpriteRenderer>("Promo").sprite);
		Assert.Same(promo.mySpriteEnd, end.myXmlImage.sprite);
		// gotoLink builds a market URL from the promo id and hides the promo.
		GameObject.Find("Promo").SendMessage("gotoLink");
		Engine.Step();
		Assert.Equal("market://details?id=com.example.promo", Engine.LastUrl);
		Assert.False(Shown("Promo"));
	}

	[Fact]
	public void Banner_stays_shown_until_loading_and_more_games_opens_the_store()
	{
		Boot();
		Load("Home");
		Assert.StartsWith("[ad] banner shown", LastAd());
		// On Home, HideBanner leaves the banner shown. The banner is only hidden once Loading
		// opens.
		MyAdsManager.HideBanner();
		Engine.Step();
		Assert.StartsWith("[ad] banner shown", LastAd());
		MyAdsManager.ShowInterStitial();
		Assert.Equal(1, MyAdsManager.GetNumAdsShow());
		Assert.True(MyAdsManager.interstitial.IsLoaded());
		Tap("MoreGame");
		Assert.Equal("market://search?q=more+games", Engine.LastUrl);
		Load("Loading");
		Assert.StartsWith("[ad] banner hidden", LastAd());
	}

	/// <summary>
	/// Columns are the case, the interstitials already shown, the ad time (-1 for none), the level
	/// time and the loading animation speed. For example, case 2 after four ads shows no ad and
	/// opens the level at 5.0 s.
	/// </summary>
	[Theory]
	[InlineData(1, 0, 0.0, 5.5, 0.4)]
	[InlineData(2, 0, 2.0, 2.0, 0.4)]
	[InlineData(3, 0, 0.0, 0.0, 1.0)]
	[InlineData(2, 4, -1.0, 5.0, 0.4)]
	public void Loading_case_decides_when_the_ad_shows_and_the_level_opens(int caseToUse, int adsShown, double adAt, double levelAt, float speed)
	{
		Boot();
		Find<LoadRemotePolicy>("LoadAdsApp").caseToUse = caseToUse;
		for (int i = 0; i < adsShown; i++) MyAdsManager.ShowInterStitial();
		// Scene 3 makes Loading open Man3, and the test detects that through the "[scene] Man3"
		// log line.
		PlayerPrefs.SetInt("Scene", 3);
		float begin = Time.time, ad = -1, level = -1;
		Engine.Logged = line =>
		{
			if (line == "[ad] interstitial interstitial-id") ad = Time.time - begin;
			if (line == "[scene] Man3") level = Time.time - begin;
		};
		Engine.LoadLevel("Loading");
		Animator animation = Find<Animator>("ImageLoad");
		Engine.Run(6);
		// Times are compared to one decimal place.
		Assert.Equal(adAt, ad, 1);
		Assert.Equal(levelAt, level, 1);
		Assert.Equal(speed, animation.speed);
	}
}
