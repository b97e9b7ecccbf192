/*
 * Bridges Unity to the Android activity that hosts ad, login and quit functions, calling its Java
 * methods by name through AndroidJavaObject. One persistent instance looks up the current activity
 * in Awake. Start then reads a channel string from the activity and, by matching it, registers ad
 * slots with channel-specific ids and schedules a first banner. Later requests go through
 * AdShowRequest_Unity, which remaps the sort by slot number and channel before ShowAd picks the
 * Java method. Java reports back through handlers such as onAdClick, which runs the action
 * OnADClick stored once reward slot 101 reports a click. When Hide is set, most bridge methods
 * return before touching Java.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SDKManager : MonoBehaviour
{
    /// <summary>
    /// Set by the first copy whose Awake runs; any later copy destroys its own object.
    /// </summary>
    private static SDKManager instance;
    public static SDKManager Instance
    {
        get
        {
            if (!instance) {
                // No copy has woken yet: one is made on its own object, whose Awake sets instance
                // and looks up the activity; its Start reads the channel the next frame.
                instance = new GameObject("SDKManager").AddComponent<SDKManager>();
            }
            return instance;
        }
    }
    /// <summary>
    /// Keeps other code from using new; Unity still creates the component through AddComponent.
    /// </summary>
    private SDKManager() { }

    /// <summary>
    /// UnityPlayer Java class; used only to reach the activity stored in ao.
    /// </summary>
    AndroidJavaClass ac;
    /// <summary>
    /// The activity that most calls below invoke methods on; it stays null if the lookup fails, and
    /// Awake only logs that.
    /// </summary>
    AndroidJavaObject ao;
    /// <summary>
    /// Only SDKType.AD on Android leaves Hide false; OnADClick and Quit_UnityByType also branch on
    /// this value.
    /// </summary>
    [SerializeField] public SDKType m_SDKType;
    private void Awake()
    {
        // Destroy is deferred to the end of the frame, so the rest of Awake still runs on a
        // duplicate.
        if (!instance)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
            gameObject.name = "SDKManager";
        }
        else
        {
            Destroy(gameObject);
        }

        // Off Android, or on any build type other than AD, Hide makes Start and the bridge methods
        // return before reaching Java.
        if (Application.platform != RuntimePlatform.Android || m_SDKType != SDKType.AD)
        {
            this.Hide = true;
        }

        //安卓实例化
        ac = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        // Every method name passed to ao.Call below must exist on this activity's Java class, with
        // matching argument types.
        ao = ac.GetStatic<AndroidJavaObject>("currentActivity");

        if (ao == null)
        {
            Debug.LogError("Current AndroidJavaObject is null");
        }
    }

    /// <summary>
    /// When true, Escape (the back button on Android) leads to Quit_UnityByType.
    /// </summary>
    [SerializeField] private bool UpdateToQuit;
    /// <summary>
    /// Seconds between banner requests while IsUpdateShowBanner is on; m_time counts toward it.
    /// </summary>
    [SerializeField] private float UpdateShowBannerTime;
    [SerializeField] private float m_time;
    [SerializeField] private bool IsUpdateShowBanner;
    /// <summary>
    /// Written only in Awake; read by nearly every method before calling Java.
    /// </summary>
    [HideInInspector] private bool Hide;
    /// <summary>
    /// Filled once by Start; stays null when Start returns early because Hide is set.
    /// </summary>
    [HideInInspector] public string Chanel;
    /// <summary>
    /// True for every channel that falls past the first three tests in Start; changes how
    /// AdShowRequest_Unity remaps slots 2 and 3 and how Quit_UnityByType exits.
    /// </summary>
    bool cps;

    /// <summary>
    /// Action waiting for the reward click; UnityCallBack runs it and clears it.
    /// </summary>
    System.Action curAction;
    /// <summary>
    /// The timed banner refresh runs before the Escape check in each frame.
    /// </summary>
    private void Update()
    {
        if (IsUpdateShowBanner)
        {
            UpdateShowBanner();
        }
        if (UpdateToQuit && Input.GetKeyDown(KeyCode.Escape))
        {
            Quit_UnityByType();
        }
    }
    /// <summary>
    /// Runs after Awake, so ao and Hide are already set. The slot numbers passed below are the IDs
    /// callers later hand to AdShowRequest_Unity: 1 banner, 2 screen interstitial, 3 level
    /// interstitial, 101 reward, plus 1001 and 201 on single channels; the trailing 2 is the limit
    /// sent to Java.
    /// </summary>
    private void Start()
    {

        if (Hide)
        {
            return;
        }

        // Read once here; every later channel test matches against this stored string.
        Chanel = GetChanel();
        print(Chanel.ToString());


        // The tests run in order and the first match wins, so a channel whose name satisfies two
        // tests gets only the earlier branch.
        if (Chanel.Contains("oppo"))
        {
            /*Banner*/ UInitNativeBanner("OPPO_BANNER_AD_ID", "9061", 1, 2);/*广告位Id:9061*/

            /*屏幕插屏广告*/
            UInitMultipleNativeInterstitialAd(new string[] { "OPPO_INTERSTITIAL_AD_ID_1", "OPPO_INTERSTITIAL_AD_ID_2", "OPPO_INTERSTITIAL_AD_ID_3", "OPPO_INTERSTITIAL_AD_ID_4" }, "9062", 2, 2);/*广告位Id:9062*/

            /*过关插屏广告*/
            UInitMultipleNativeInterstitialAd(new string[] { "OPPO_LEVEL_INTERSTITIAL_AD_ID_1", "OPPO_LEVEL_INTERSTITIAL_AD_ID_2", "OPPO_LEVEL_INTERSTITIAL_AD_ID_3", "OPPO_LEVEL_INTERSTITIAL_AD_ID_4" }, "9063", 3, 2);/*广告位Id:9063*/

            /*奖励视频*/
            UInitReward("OPPO_REWARD_AD_ID", "9064", 101, 2);/*广告位Id:9064*/
            // The first banner is requested 1.5 seconds after the slots are registered.
            StartCoroutine(ShowBanner());
        }
        else if (Chanel.Contains("vivo"))
        {
            /*Banner*/ UInitBanner("VIVO_BANNER_AD_ID", "9338", 1, 2);/*广告位Id:9338*/

            /*屏幕插屏广告*/
            UInitInterstitialAd("VIVO_INTERSTITIAL_AD_ID", "9340", 2, 2);/*广告位Id:9340*/

            /*过关插屏广告*/
            UInitInterstitialAd("VIVO_LEVEL_INTERSTITIAL_AD_ID", "9339", 3, 2);/*广告位Id:9339*/

            /*奖励视频*/
            UInitReward("VIVO_REWARD_AD_ID", "9341", 101, 2);/*广告位Id:9341*/
            StartCoroutine(ShowBanner());
        }
        else if (Chanel.Equals("爱奇艺外投"))
        {
            /*登陆*/
            ao.Call("ULogin");

            /*Banner*/ UInitBanner("IQIYI_BANNER_AD_ID", "9346", 1, 2);/*广告位Id:9346*/

            /*屏幕插屏广告*/
            UInitInterstitialAd("IQIYI_INTERSTITIAL_AD_ID", "9348", 2, 2);/*广告位Id:9348*/

            /*过关插屏广告*/
            UInitInterstitialAd("IQIYI_LEVEL_INTERSTITIAL_AD_ID", "9349", 3, 2);/*广告位Id:9349*/

            /*奖励视频*/
            UInitReward("IQIYI_REWARD_AD_ID", "9347", 101, 2);/*广告位Id:9347*/
            StartCoroutine(ShowBanner());

        }
        else
        {
            // Every branch below registers full-screen videos instead of interstitials, matching
            // the cps remap in AdShowRequest_Unity.
            cps = true;

            if (Chanel.Contains("2345"))
            {
                /*Banner*/ UInitBanner("mix_banner", "6591", 1, 2);/*广告位Id:6591*/

                /*屏幕全屏视频广告*/
                UInitFullScreenVideo("mix_full1", "6590", 2, 2);/*广告位Id:6590*/

                /*过关全屏视频广告*/
                UInitFullScreenVideo("mix_full2", "6741", 3, 2);/*广告位Id:6741*/
                /*奖励视频*/
                UInitReward("mix_reward", "6589", 101, 2);/*广告位Id:6589*/
                StartCoroutine(ShowBanner());
            }
            else if (Chanel == "7723")
            {
                /*奖励*/
                UInitReward("mix_reward", "6586", 101, 2);/*广告位Id:6586*/
            }
            else if (Chanel.Contains("7723-分"))
            {
                /*Banner*/ UInitBanner("mix_banner", "7389", 1, 2);/*广告位Id:7389*/

                /*屏幕全屏视频广告*/
                UInitFullScreenVideo("mix_full1", "7391", 2, 2);/*广告位Id:7391*/

                /*过关全屏视频广告*/
                UInitFullScreenVideo("mix_full2", "7392", 3, 2);/*广告位Id:7392*/
                /*奖励视频*/
                UInitReward("mix_reward", "7390", 101, 2);/*广告位Id:7390*/
                StartCoroutine(ShowBanner());
            }
            else if (Chanel.Contains("233"))
            {
                /*Banner*/ UInitBanner("mix_banner", "6739", 1, 2);/*广告位Id:6739*/

                /*屏幕全屏视频广告*/
                UInitFullScreenVideo("mix_full1", "6737", 2, 2);/*广告位Id:6737*/

                /*过关全屏视频广告*/
                UInitFullScreenVideo("mix_full2", "6738", 3, 2);/*广告位Id:6738*/
                /*奖励视频*/
                UInitReward("mix_reward", "6736", 101, 2);/*广告位Id:6736*/
                StartCoroutine(ShowBanner());
            }
            else if (Chanel.Contains("玩赚星球"))
            {
                /*开机*/  UInitFullScreenVideo("mix_start", "6769", 1001, 2);/*广告位Id:6769*/

                /*Banner*/ UInitBanner("mix_banner", "6588", 1, 2);/*广告位Id:6588*/

                /*屏幕全屏视频广告*/
                UInitFullScreenVideo("mix_full1", "6587", 2, 2);/*广告位Id:6587*/

                /*过关全屏视频广告*/
                UInitFullScreenVideo("mix_full2", "6540", 3, 2);/*广告位Id:6540*/
                /*奖励视频*/
                UInitReward("mix_reward", "6586", 101, 2);/*广告位Id:6586*/
                StartCoroutine(ShowBanner());
            }
            else if (Chanel.Contains("360"))
            {
                // No banner or interstitials here; slot 201 is what AdShowRequest_Unity plays for
                // IDs 2 and 3 on this channel.
                UInitReward("360_REWARD_AD_ID", "7577", 101, 2);/*广告位Id:7577*/
                UInitReward("360_LEVEL_REWARD_AD_ID", "7578", 201, 2);/*广告位Id:7578*/
            }
            else if (Chanel.Contains("酷安"))
            {
                /*Banner*/ UInitBanner("mix_banner", "7675", 1, 2);/*广告位Id:7675*/

                /*屏幕全屏视频广告*/
                UInitFullScreenVideo("mix_full1", "7677", 2, 2);/*广告位Id:7677*/

                /*过关全屏视频广告*/
                UInitFullScreenVideo("mix_full2", "7687", 3, 2);/*广告位Id:7687*/
                /*奖励视频*/
                UInitReward("mix_reward", "7676", 101, 2);/*广告位Id:7676*/
                StartCoroutine(ShowBanner());
            }
            else if (Chanel.Contains("咪咕"))
            {
                /*Banner*/ UInitBanner("mix_banner", "8185", 1, 2);/*广告位Id:8185*/

                /*屏幕全屏视频广告*/
                UInitFullScreenVideo("mix_full1", "8187", 2, 2);/*广告位Id:8187*/

                /*过关全屏视频广告*/
                UInitFullScreenVideo("mix_full2", "8186", 3, 2);/*广告位Id:8186*/
                /*奖励视频*/
                UInitReward("mix_reward", "8188", 101, 2);/*广告位Id:8188*/
                StartCoroutine(ShowBanner());
            }
            else if (Chanel.Contains("虫虫"))
            {
                /*Banner*/ UInitBanner("mix_banner", "8254", 1, 2);/*广告位Id:8254*/

                /*屏幕全屏视频广告*/
                UInitFullScreenVideo("mix_full1", "8255", 2, 2);/*广告位Id:8255*/

                /*过关全屏视频广告*/
                UInitFullScreenVideo("mix_full2", "8256", 3, 2);/*广告位Id:8256*/
                /*奖励视频*/
                UInitReward("mix_reward", "8253", 101, 2);/*广告位Id:8253*/
                StartCoroutine(ShowBanner());
            }
            else if (Chanel.Contains("3DMGAME"))
            {
                /*Banner*/ UInitBanner("mix_banner", "8528", 1, 2);/*广告位Id:8528*/

                /*屏幕全屏视频广告*/
                UInitFullScreenVideo("mix_full1", "8530", 2, 2);/*广告位Id:8530*/

                /*过关全屏视频广告*/
                UInitFullScreenVideo("mix_full2", "8531", 3, 2);/*广告位Id:8531*/
                /*奖励视频*/
                UInitReward("mix_reward", "8529", 101, 2);/*广告位Id:8529*/
                StartCoroutine(ShowBanner());
            }
            else if (Chanel.Contains("侠客"))
            {
                /*Banner*/  UInitBanner("mix_banner", "8650", 1, 2);/*广告位Id:8650*/

                /*屏幕全屏视频广告*/
                UInitFullScreenVideo("mix_full1", "8651", 2, 2);/*广告位Id:8651*/

                /*过关全屏视频广告*/
                UInitFullScreenVideo("mix_full2", "8653", 3, 2);/*广告位Id:8653*/
                /*奖励视频*/
                UInitReward("mix_reward", "8652", 101, 2);/*广告位Id:8652*/
                StartCoroutine(ShowBanner());
            }
            else if (Chanel.Contains("优优互联分"))
            {
                /*Banner*/ UInitBanner("mix_banner", "8655", 1, 2);/*广告位Id:8655*/

                /*屏幕全屏视频广告*/
                UInitFullScreenVideo("mix_full1", "8656", 2, 2);/*广告位Id:8656*/

                /*过关全屏视频广告*/
                UInitFullScreenVideo("mix_full2", "8657", 3, 2);/*广告位Id:8657*/
                /*奖励视频*/
                UInitReward("mix_reward", "8654", 101, 2);/*广告位Id:8654*/
                StartCoroutine(ShowBanner());
            }
            else if (Chanel.Contains("卡乐"))
            {
                /*Banner*/ UInitBanner("mix_banner", "10356", 1, 2);/*广告位Id:10356*/

                /*屏幕全屏视频广告*/
                UInitFullScreenVideo("mix_full1", "10358", 2, 2);/*广告位Id:10358*/

                /*过关全屏视频广告*/
                UInitFullScreenVideo("mix_full2", "10357", 3, 2);/*广告位Id:10357*/
                /*奖励视频*/
                UInitReward("mix_reward", "10359", 101, 2);/*广告位Id:10359*/
                StartCoroutine(ShowBanner());
            }
            else
            {

                /*Banner*/ UInitBanner("mix_banner", "6588", 1, 2);/*广告位Id:6588*/

                /*屏幕全屏视频广告*/
                UInitFullScreenVideo("mix_full1", "6587", 2, 2);/*广告位Id:6587*/

                /*过关全屏视频广告*/
                UInitFullScreenVideo("mix_full2", "6540", 3, 2);/*广告位Id:6540*/
                /*奖励视频*/
                UInitReward("mix_reward", "6586", 101, 2);/*广告位Id:6586*/
                StartCoroutine(ShowBanner());
            }
        }
    }


    /// <summary>
    /// 屏幕插屏是否隐藏 传过去的param值
    /// </summary>
    /// <param name="param"></param>
    /// <returns></returns>
    public bool InterstitialAdHide(int param)
    {

        // With Hide set the answer is false without asking Java; otherwise the activity's method
        // of the same name answers for slot param.
        if (this.Hide)
        {
            return false;
        }
        return ao.Call<bool>("isInterstitialAdHide", param);

    }

    /// <summary>
    /// 屏幕插屏是否隐藏
    /// </summary>
    /// <param name="adId"></param>
    /// <param name="param"></param>
    /// <returns></returns>
    public bool InterstitialAdHide2(string adId, int param)
    {

        if (this.Hide)
        {
            return false;
        }
        return ao.Call<bool>("isInterstitialAdHide2", adId, param);

    }

    /// <summary>
    /// 原生屏幕插屏是否隐藏 传过去的param值
    /// </summary>
    /// <param name="param"></param>
    /// <returns></returns>
    public bool isNativeInterstitialAdHide(int param)
    {

        // Native interstitials are queried through their own Java method, separate from the normal
        // ones above.
        if (this.Hide)
        {
            return false;
        }
        return ao.Call<bool>("isNativeInterstitialAdHide", param);

    }


    /// <summary>
    /// 原生屏幕插屏是否隐藏
    /// </summary>
    /// <param name="adId"></param>
    /// <param name="param"></param>
    /// <returns></returns>
    public bool isNativeInterstitialAdHide2(string adId, int param)
    {

        if (this.Hide)
        {
            return false;
        }
        return ao.Call<bool>("isNativeInterstitialAdHide2", adId, param);

    }


    /// <summary>
    /// 奖励是否隐藏
    /// </summary>
    /// <param name="param"></param>
    /// <returns></returns>
    public bool isRewardHide(int param)
    {
        if (this.Hide)
        {
            return false;
        }
        return ao.Call<bool>("isRewardHide", param);
    }

    /// <summary>
    /// 获取当前渠道
    /// </summary>
    /// <returns></returns>
    public string GetChanel()
    {
        // Start returns before calling this when Hide is set, so only other callers see the
        // literal "Null".
        if (this.Hide)
        {
            return "Null";
        }
        return ao.Call<string>("UChannel");
    }

    /// <summary>
    /// 初始化屏幕插屏广告
    /// </summary>
    /// <param name="adId"></param>
    private void UInitInterstitialAd(string adId, string openId, int param, int limit)
    {

        if (this.Hide)
        {
            return;
        }
        // The activity passes itself as the first argument, followed by the ad id, open id, slot
        // number and limit that Start supplies.
        ao.Call("UInitInterstitialAd", ao, adId, openId, param, limit);
    }

    /// <summary>
    /// 初始化屏幕插屏广告
    /// </summary>
    /// <param name="adId"></param>
    private void UInitInterstitialAd2(string adId, string openId, int param, int limit)
    {

        if (this.Hide)
        {
            return;
        }
        ao.Call("UInitInterstitialAd2", ao, adId, openId, param, limit);
    }

    //OPPO-----------------------------------
    /// <summary>
    /// 初始化原生屏幕插屏广告
    /// </summary>
    /// <param name="adId"></param>
    private void UInitNativeInterstitialAd(string adId, string openId, int param, int limit)
    {

        if (this.Hide)
        {
            return;
        }
        ao.Call("UInitNativeInterstitialAd", ao, adId, openId, param, limit);
    }

    /// <summary>
    /// 初始化原生屏幕插屏广告
    /// </summary>
    /// <param name="adId"></param>
    private void UInitNativeInterstitialAd2(string adId, string openId, int param, int limit)
    {

        if (this.Hide)
        {
            return;
        }
        ao.Call("UInitNativeInterstitialAd2", ao, adId, openId, param, limit);
    }

    /// <summary>
    /// 设置无限屏幕插屏广告id
    /// </summary>
    /// <param name="adId"></param>
    private void UInitMultipleNativeInterstitialAd(string[] adId, string openId, int param, int limit)
    {

        if (this.Hide)
        {
            return;
        }
        // The whole id array goes to Java in one call, registered under a single slot number.
        ao.Call("UInitMultipleNativeInterstitialAd", ao, adId, openId, param, limit);
    }

    /// <summary>
    /// 屏幕插屏广告表示已经展示完(切换其他插屏广告id)
    /// </summary>
    /// <param name="adId"></param>
    private void initInterstitialAd2_Over(string adId)
    {
        if (this.Hide)
        {
            return;
        }
        ao.Call("initInterstitialAd2_Over", adId);
    }
    //OPPO-----------------------------------

    /// <summary>
    /// 初始化全屏视频
    /// </summary>
    /// <param name="adId"></param>
    private void UInitFullScreenVideo(string adId, string openId, int param, int limit)
    {

        if (this.Hide)
        {
            return;
        }
        ao.Call("UInitFullScreenVideo", ao, adId, openId, param, limit);

    }


    /// <summary>
    /// 初始化激励视频
    /// </summary>
    /// <param name="adId"></param>
    private void UInitReward(string adId, string openId, int param, int limit)
    {

        if (this.Hide)
        {
            return;
        }

        ao.Call("UInitReward", ao, adId, openId, param, limit);

    }


    /// <summary>
    /// 初始化Banner
    /// </summary>
    /// <param name="adId"></param>
    /// <param name="gravity"></param>
    private void UInitBanner(string adId, string openId, int gravity, int limit)
    {
        if (this.Hide)
        {
            return;
        }

        // Start passes 1 in the gravity position for every banner.
        ao.Call("UInitBanner", ao, adId, openId, gravity, limit);

    }

    /// <summary>
    /// 关闭Banner
    /// </summary>
    private void UCloseBanner()
    {

        if (this.Hide)
        {
            return;
        }
        // Reached through ActiveBanner(false).
        ao.Call("UCloseBanner");
    }


    /// <summary>
    /// 初始化模板Banner
    /// </summary>
    private void UInitNativeTempletBanner(string adId, string openId, int gravity, int limit)
    {
        if (this.Hide)
        {
            return;
        }
        ao.Call("UInitNativeTempletBanner", ao, adId, openId, gravity, limit);

    }

    /// <summary>
    /// 初始化原生Banner
    /// </summary>
    private void UInitNativeBanner(string adId, string openId, int gravity, int limit)
    {
        if (this.Hide)
        {
            return;
        }
        ao.Call("UInitNativeBanner", ao, adId, openId, gravity, limit);

    }

    /// <summary>
    /// 跳转到市场
    /// </summary>
    private void UJump2Market()
    {
        if (this.Hide)
        {
            return;
        }
        ao.Call("UJump2Market");

    }
    /// <summary>
    /// 显示开屏广告
    /// </summary>
    public void UShowSplashAd()
    {
        if (this.Hide)
        {
            return;
        }
        ao.Call("UShowSplashAd");
    }

    /// <summary>
    /// 显示跨推
    /// </summary>
    public void UPopularize()
    {
        if (this.Hide)
        {
            return;
        }
        ao.Call("UPopularize");
    }


    public void UNativeLink()
    {
        if (this.Hide)
        {
            return;
        }
        // Unlike UPopularize, this call passes the activity itself as its argument.
        ao.Call("UNativeLink", ao);
    }

    /// <summary>
    /// 吐司
    /// </summary>
    private void ShowToast(string msg)
    {
        if (this.Hide)
        {
            return;
        }
        ao.Call("showToast", msg);
    }

    /// <summary>
    /// 登陆
    /// </summary>
    public void ULogin(bool hasParm = false)
    {

        if (this.Hide)
        {
            return;
        }
        // hasParm picks between calling the Java method with no arguments and calling it with the
        // activity as its argument.
        if (!hasParm)
        {
            ao.Call("ULogin");
        }
        else
        {
            ao.Call("ULogin", ao);
        }
    }


    /// <summary>
    /// 实名认证
    /// </summary>
    public void UVerifiedInfo(bool hasParm = false)
    {

        if (this.Hide)
        {
            return;
        }
        if (!hasParm)
        {
            ao.Call("UVerifiedInfo");
        }
        else
        {
            ao.Call("UVerifiedInfo", ao);
        }
    }

    /// <summary>
    /// 防沉迷
    /// </summary>
    public void ULeisure(bool hasParm = false)
    {

        if (this.Hide)
        {
            return;
        }
        if (!hasParm)
        {
            ao.Call("ULeisure");
        }
        else
        {
            ao.Call("ULeisure", ao);
        }
    }

    /// <summary>
    /// 根据Sort的值_当前广告
    /// </summary>
    /// <param name="AD_TYPE"></param>
    /// <param name="Parm"></param>
    private void ShowAd(ADType AD_TYPE, int Parm = 0, string ADID = "")
    {

        if (this.Hide)
        {
            return;
        }
        // Each ADType maps to one Java method: NORMAL_2 and NATIVE_2 also send ADID, the three
        // banner cases send nothing, and the rest send Parm as the slot number; a type with no
        // case does nothing.
        switch (AD_TYPE)
        {

            //显示插屏广告-1
            case ADType.NORMAL_1:

                ao.Call("UShowInterstitialAd", Parm);

                break;

            //显示插屏广告-2
            case ADType.NORMAL_2:

                ao.Call("UShowInterstitialAd2", ADID, Parm);

                break;


            //显示原生插屏广告-1
            case ADType.NATIVE_1:

                ao.Call("UShowNativeInterstitialAd", Parm);

                break;

            //显示原生插屏广告-2
            case ADType.NATIVE_2:

                ao.Call("UShowNativeInterstitialAd2", ADID, Parm);

                break;

            case ADType.NATIVE_MUL:

                ao.Call("UShowMultipleNativeInterstitialAd", Parm);

                break;

            //显示Banner
            case ADType.BANNER:
                ao.Call("UShowBanner");

                break;


            //显示原生Banner
            case ADType.BANNER_NATIVE:

                ao.Call("UShowNativeBanner");
                break;


            //显示模板Banner
            case ADType.BANNER_TEMPLET:

                ao.Call("UShowNativeTempletBanner");
                break;


            //显示奖励视频
            case ADType.REWARD:

                ao.Call("UShowReward", Parm);

                break;


            //显示全屏视频
            case ADType.FULLSCREENVIDEO:

                ao.Call("UShowFullScreenVideo", Parm);
                break;

        }
    }

    /// <summary>
    /// 广告请求 1广告类型- 2指向界面(id) 
    /// </summary>
    /// <param name="Sort"></param>
    /// <param name="ID"></param>
    public void AdShowRequest_Unity(ADSort Sort, int ID = 0, string AD_ID = "")
    {
        print("AdShowRequest_Unity");
        // Returning here also keeps the channel tests below from reading Chanel while it is still
        // null.
        if (this.Hide)
        {
            return;
        }


        // Slots 2 and 3 are the interstitial slots Start registered, and their sort is overwritten
        // whatever the caller asked for. For example, StoryButton's request (FULLSCREENVIDEO, 3)
        // stays a full-screen video on a cps channel but becomes IMAGE on any other.
        if (cps)
        {
            if (ID == 2 || ID == 3)
            {
                Sort = ADSort.FULLSCREENVIDEO;
            }
        }
        else
        {
            if (ID == 2 || ID == 3)
            {
                Sort = ADSort.IMAGE;
            }
        }




        // This channel registered only a reward slot, so every other sort is dropped, including
        // slots 2 and 3 after the remap above.
        if (Chanel == "7723")
        {
            if (Sort != ADSort.REWARD)
                return;
        }

        // This channel registered rewards only, so slots 2 and 3 play reward slot 201 and skip the
        // switch.
        if (Chanel.Contains("360"))
        {
            if (ID == 2 || ID == 3)
            {
                ShowAd(ADType.REWARD, 201, "");
                return;
            }
        }
        switch (Sort)
        {
            case ADSort.BANNER:
                // The first channel in Start registered a native banner, so it needs the native
                // show call.
                if (Chanel.Contains("oppo"))
                {
                    ShowAd(ADType.BANNER_NATIVE);
                }
                else
                {
                    ShowAd(ADType.BANNER);
                }

                print("UnityLog: OpenBanner");

                break;
            case ADSort.IMAGE:
                // That channel registered multi-id native interstitials, shown with the slot
                // number as Parm.
                if (Chanel.Contains("oppo"))
                {
                    ShowAd(ADType.NATIVE_MUL, ID);
                }
                else
                {
                    ShowAd(ADType.NORMAL_1, ID);
                }

                break;

            case ADSort.REWARD:
                ShowAd(ADType.REWARD, ID);

                break;

            case ADSort.FULLSCREENVIDEO:
                ShowAd(ADType.FULLSCREENVIDEO, ID);
                break;
            // Any sort without a case is only logged.
            default:
                Debug.LogError("This Sort is Undefine :" + Sort);
                break;
        }
    }


    /// <summary>
    /// Stores the callback before requesting reward slot 101, because the request returns at once
    /// and the action runs later, when onAdClick sees that slot's click. A second call before then
    /// replaces the stored action. On a build type other than AD, a TIP message is shown instead
    /// and the action stays stored.
    /// </summary>
    public void OnADClick(System.Action value)
    {
        curAction = value;
        if (m_SDKType == SDKType.AD)
        {
            AdShowRequest_Unity(ADSort.REWARD, 101);
        }
        else
        {
            FindObjectOfType<TIP>().ShowMessage("暂无资源");
        }
    }


    /// <summary>
    /// Waits time seconds, 1.5 by default, then requests the banner.
    /// </summary>
    IEnumerator ShowBanner(float time = 1.5f)
    {
        yield return new WaitForSeconds(time);
        AdShowRequest_Unity(ADSort.BANNER, 0);
    }

    /// <summary>
    /// For example, with UpdateShowBannerTime at 30 and about 60 frames a second, roughly 1800
    /// frames pass between requests; m_time restarts at 0, so any time past the threshold is
    /// dropped.
    /// </summary>
    private void UpdateShowBanner()
    {
        m_time += Time.deltaTime;
        if (m_time >= UpdateShowBannerTime)
        {
            AdShowRequest_Unity(ADSort.BANNER, 0);
            m_time = 0;
        }
    }

    /// <summary>
    /// Both branches reset m_time, so the periodic refresh waits a full interval after a manual
    /// show or close; when the refresh is on, a closed banner is requested again after that
    /// interval.
    /// </summary>
    public void ActiveBanner(bool open)
    {
        if (open)
        {
            print("UnityLog: ShowBanner");
            m_time = 0;
            AdShowRequest_Unity(ADSort.BANNER, 0);
        }
        else
        {
            print("UnityLog: CloseBanner");
            m_time = 0;
            UCloseBanner();
        }
    }

    /// <summary>
    /// Looks the activity up again inside a using block that disposes the Java class reference.
    /// Hide is not checked here; Quit_UnityByType reaches this only when Hide is false.
    /// </summary>
    public void Quit_Unity()
    {
        print("SDKQuit");

        using (var ac = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            var ao = ac.GetStatic<AndroidJavaObject>("currentActivity");
            if (ao != null)
            {
                ao.Call("UQuitGame", ao);
            }
        }
    }

    public void Quit_UnityByType()
    {
        // cps channels quit through Unity unless their name contains this string; all other
        // channels use the Java quit only on an AD build with Hide false.
        if (cps && !Chanel.Contains("爱奇艺"))
        {
            Application.Quit();
        }
        else
        {
            if (m_SDKType == SDKType.NORMAL || Hide)
            {
                Application.Quit();
            }
            else
            {
                Quit_Unity();
            }
        }
    }

    void onAdReady(object obj)
    {
    }
    /// <summary>
    /// Casting with as gives null for a non-string, which matches no case; the single matched id
    /// resets m_time so the periodic banner refresh counts from the close.
    /// </summary>
    void onAdClose(object obj)
    {
        string AdID;
        if (obj == null)
        {
            return;
        }
        AdID = obj as string;
        switch (AdID)
        {
            case "":
                m_time = 0;
                print("UnityLog: CloseBanner");
                break;
        }
    }
    void onAdShow(object obj)
    {

    }
    void onAdFailed(object obj)
    {

    }
    /// <summary>
    /// Only a click reported for "101", the reward slot Start registers, runs the stored action.
    /// </summary>
    void onAdClick(object obj)
    {
        string AdID;
        if (obj == null)
        {
            return;
        }
        AdID = obj as string;
        if (AdID == "101")
        {
            UnityCallBack();
        }
    }

    /// <summary>
    /// Expects "id_flag", for example "101_1": the message must split on '_' into exactly two
    /// parts, and it continues only when the flag is "1".
    /// </summary>
    void onShowMsg(object obj)
    {
        string AdMsg;
        if (obj == null)
        {
            return;
        }
        AdMsg = obj as string;
        string[] str = AdMsg.Split('_');
        if (str.Length != 2)
        {
            return;
        }
        if (str[1] != "1")
        {
            return;
        }

        string AdId = str[0];
        switch (AdId)
        {
            case "101":
                break;
        }
    }
    /// <summary>
    /// The action is cleared after it runs, so a later click on slot 101 cannot repeat it; if the
    /// action throws, the clear is skipped.
    /// </summary>
    private void UnityCallBack()
    {
        if (curAction != null)
        {
            curAction();

        }
        curAction = null;
    }
}
