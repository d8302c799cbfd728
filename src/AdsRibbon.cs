using System.Collections;
using UnityEngine;

public class AdsRibbon : MonoBehaviour
{
    #region EXTERNAL REFERENCES
    [Header("Ads objects")]
    public GameObject objOfAdsPanel;
    public GameObject objOfNoadsButton;
    public GameObject objOfVideoButtons;

    [Header("Positions for ads buttons")]
    public Transform pointOfLeftAds;
    public Transform pointOfMiddleAds;
    public Transform pointOfRightAds;
    #endregion

    #region PUBLIC ACTIONS on buttons (пока пустышки)
    public void OnNoAds()
    {
        Debug.Log(" Ads Ribon On NOADS");
    }
    public void OnVideo()
    {
        Debug.Log(" Ads Ribon On Video");
    }
    #endregion

    #region PUBLIC METHODS (like interface) SHOW
    /// <summary>
    /// Kept so a new show or Hide can stop a show sequence that is still waiting.
    /// </summary>
    IEnumerator show_ads_coroutine; // нужна чтобы прерывать операции с показом
    // Вывод только одной кнопки - No ads
    public void ShowNoAdsOnly()
    {
        if (show_ads_coroutine != null)
            StopCoroutine(show_ads_coroutine);
        show_ads_coroutine = Show_Ads_Coroutine(true, false);
        StartCoroutine(show_ads_coroutine);
    }
    // Вывод только одной кнопки - Video
    public void ShowVideoOnly()
    {
        if (show_ads_coroutine != null)
            StopCoroutine(show_ads_coroutine);
        show_ads_coroutine = Show_Ads_Coroutine(false, true);
        StartCoroutine(show_ads_coroutine);
    }
    // Вывод сразу двух кнопок - No ads и Video
    public void ShowNoadsWithVideo()
    {
        if (show_ads_coroutine != null)
            StopCoroutine(show_ads_coroutine);
        show_ads_coroutine = Show_Ads_Coroutine(true, true);
        StartCoroutine(show_ads_coroutine);
    }
    #endregion

    #region PUBLIC METHODS - HIDE
    // Скрыть / закрыть панель рекламы - (логика закрытия в кнопках - они после анимации должны её закрыть)
    public void Hide()
    {
        // Stops a pending show first, otherwise its delayed steps could turn buttons back on after
        // hiding.
        if (show_ads_coroutine != null)
            StopCoroutine(show_ads_coroutine);
        objOfAdsPanel.SetActive(false);
        objOfNoadsButton.SetActive(false);
        objOfVideoButtons.SetActive(false);
    }
    #endregion

    #region COROUTINES
    /// <summary>
    /// Shows the panel, waits 0.2 seconds, then places buttons: two buttons go left and right with
    /// a further 0.2 seconds between them, a single button goes to the middle.
    /// </summary>
    IEnumerator Show_Ads_Coroutine(bool enableNoAds, bool enableVideo)
    {
        // Включение самой панели рекламы - со второй кнопкой открытия неактивной - но только бэкграунд
        objOfAdsPanel.SetActive(true);
        yield return new WaitForSeconds(0.2f);

        // если вывод двух кнопок
        if (enableNoAds && enableVideo)
        {
            // Выводим влево кнопку noAds
            objOfNoadsButton.transform.position = pointOfLeftAds.position;
            objOfNoadsButton.SetActive(true);
            yield return new WaitForSeconds(0.2f);
            // И вывод кнопки видео
            objOfVideoButtons.transform.position = pointOfRightAds.position;
            // Skipped if the ribbon was deactivated during the wait.
            if (gameObject.activeInHierarchy)
                objOfVideoButtons.SetActive(true);
        }
        // если только кнопка No Ads
        else if (enableNoAds) // и значит кнопка Video - false
        {
            // Вывод кнопки Noads и панели
            objOfNoadsButton.transform.position = pointOfMiddleAds.position;
            objOfNoadsButton.SetActive(true);
        }
        // если только кнопка Video
        else if (enableVideo) // и значит кнопка noAds - false
        {
            // Вывыод кнопки видео
            objOfVideoButtons.transform.position = pointOfMiddleAds.position;
            objOfVideoButtons.SetActive(true);
        }

        yield return null;
    }
    #endregion

    #region ENGINE FUNCTIONS
    /// <summary>
    /// Everything starts hidden until one of the Show methods is called.
    /// </summary>
    void Awake ()
    {
        ObjectsHideAll();
    }
    #endregion

    #region LOCAL FUNCTIONS
    void ObjectsHideAll()
    {
        objOfAdsPanel.SetActive(false);
        objOfNoadsButton.SetActive(false);
        objOfVideoButtons.SetActive(false);
    }
    #endregion

}
