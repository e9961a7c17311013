/*
 * Wires the home screen buttons. Start, tutorial and options each record JoinStart as the last UI,
 * switch the layer type through the InitData component on the Main Camera, and fire the JoinLeave
 * animator trigger. The other buttons open an App Store review link, capture a screenshot or open
 * a share panel. Start must run before the Input button works, because it looks up the InputLayer
 * and Input children and hides the layer.
 */
using Model;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class HomePageEvent : MonoBehaviour
{

    public Button StartButton;

    public Button ZanButton;

    public Button RankButton;

    public Button ShareButton;

    public Button TeachButton;

    public GameObject UICanvas;

    public GameObject SceneObject;

    public GameObject TeachGameObject;

    // Use this for initialization
    void Start()
    {

        StartButton.onClick.AddListener(() =>
         {
             changeScene();
         });

        ZanButton.onClick.AddListener(() =>
        {
            goZan();
        });
        RankButton.onClick.AddListener(() =>
        {
            goRank();
        });
        ShareButton.onClick.AddListener(() =>
        {
            goShare();
        });
        TeachButton.onClick.AddListener(() =>
        {
            goTeach();
        });

        // transform.Find only searches direct children, so InputLayer and Input must sit directly
        // under this object or the next call throws and the Input button stays unwired.
        InputLayer = transform.Find("InputLayer");
        InputLayer.gameObject.SetActive(false);
        InputButton = transform.Find("Input").GetComponent<Button>();
        InputButton.onClick.AddListener(InputCallback);
    }

    private Button InputButton;
    private Transform InputLayer;

    /// <summary>
    /// Only activates the input layer that Start hid.
    /// </summary>
    private void InputCallback()
    {
        InputLayer.gameObject.SetActive(true);
    }

    #region Game Center调用的SDK
    [DllImport("__Internal")]
    static extern void gameCenterAuthenticateLocalUser();  //验证玩家身份的方法

    [DllImport("__Internal")]
    static extern void reportGameCenterScore(string s, int score);  //保存某项排行版的得分

    #endregion

    public void goZan()
    {
        string appleID = "YOUR_APP_STORE_ID";
        string resultUrl = string.Format("itms-apps://ax.itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?type=Purple+Software&id={0}", appleID);
        Application.OpenURL(resultUrl);
    }

    public void goRank()
    {
        // Writes Screenshot.png at native resolution, since a supersize of 0 means no scaling;
        // goShare attaches a file of the same name from persistentDataPath.
        ScreenCapture.CaptureScreenshot("Screenshot.png", 0);
    }

    public void goShare()
    {
        Social.ShareBoardDismissDelegate onDismiss = () =>
        {
            Debug.Log("xxxxxx  dismiss");
        };

        Social.ShareDelegate onShare = (Platform platform, int stCode, string errorMsg) =>
        {
            // Only status code 200 is logged as a success; any other code is ignored.
            if (stCode == 200)
            {
                Debug.Log("xxxxxx  share success");

                Debug.Log("直接分享");
            }

        };
        string appleID = "YOUR_APP_STORE_ID";
        string resultUrl = string.Format("itms-apps://ax.itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?type=Purple+Software&id={0}", appleID);
        Platform[] platforms = { Platform.QQ, Platform.QZONE, Platform.SINA, Platform.WEIXIN, Platform.WEIXIN_CIRCLE ,Platform.TWITTER ,Platform.FACEBOOK};
        Social.setDismissDelegate(onDismiss);
        // Shares the text and the screenshot to the listed platforms, using the review URL as the
        // link.
        Social.OpenShareWithImagePath(platforms, "来看看我的分享",Application.persistentDataPath + "/Screenshot.png", "来看看我的分享 ", resultUrl, onShare);
    }

    public void goTeach()
    {
        // Cancel is set and the tutorial reset with argument 1 before switching to the teach
        // layer.
        TeachGameObject.GetComponent<TeachControll>().changeCancel(true);
        TeachGameObject.GetComponent<TeachControll>().resetAllThings(1);
        UserData.setLastUI("JoinStart");
        GameObject cameraObject = GameObject.Find("Main Camera");
        cameraObject.GetComponent<InitData>().changeTheCurLayerType(LayerEnum._TeachLayer);
        UICanvas.GetComponent<Animator>().SetTrigger("JoinLeave");
    }

    public void changeScene()
    {
        UserData.setLastUI("JoinStart");
        GameObject cameraObject = GameObject.Find("Main Camera");
        cameraObject.GetComponent<InitData>().changeTheCurLayerType(LayerEnum._ChooseLayer);
        UICanvas.GetComponent<Animator>().SetTrigger("JoinLeave");

    }
    public void GotoOption()
    {
        UserData.setLastUI("JoinStart");
        // Unlike the other transitions, this one re-fetches UICanvas by name, so an object called
        // UICanvasNew must exist in the scene.
        this.UICanvas = GameObject.Find("UICanvasNew");
        GameObject cameraObject = GameObject.Find("Main Camera");
        cameraObject.GetComponent<InitData>().changeTheCurLayerType(LayerEnum._OptionLayer_);
        UICanvas.GetComponent<Animator>().SetTrigger("JoinLeave");



    }
}
