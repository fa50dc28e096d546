/*
 * Builds and animates the slide-out game box panel. Start wraps the UIMgr panel named UIGameBox in
 * a new instance and calls Awake, which publishes it through GameBoxApp, resolves the bound
 * children by name from UIDefaultPanel, hooks the arrow, and runs FnInit. FnInit adds one ItemIcon
 * to the scroll content for each entry in Const.list_postAppInfo and puts the panel and arrow in
 * the closed layout. Each arrow tap flips b_isOut and tweens the panel between the in and out
 * anchors, and completion callbacks then move and rotate the arrow.
 */
using DG.Tweening;
using QFramework;
using QFramework.PerimeterGame;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DorraRo.HotFix.Common;

namespace DorraRo.HotFix.UI
{
    public class UIGameBox
    {
        Transform transform;
        UIDefaultPanel uiDefaultPanel;

        RectTransform tr_panel;
        /// <summary>
        /// True while the panel is out or sliding out; it flips when the arrow is tapped, not when
        /// the tween ends.
        /// </summary>
        bool b_isOut;
        /// <summary>
        /// Holds the ItemIcon wrappers, one per created entry.
        /// </summary>
        List<ItemIcon> List_AppInfo;

        Text text_tips;
        Image btn_arrow;
        GameObject obj_btnGame;

        RectTransform rectTr_Content;
        RectTransform rectTr_beginPos;
        RectTransform rectTr_endPos;

        RectTransform rectTr_outPos;
        RectTransform rectTr_inPos;

        /// <summary>
        /// Awake reads transform, so the panel's Transform is assigned before Awake is called.
        /// </summary>
        public static void Start()
        {
            var panel = new UIGameBox();
            panel.transform = UIMgr.GetPanel("UIGameBox").Transform;
            panel.Awake();
        }

        void Awake()
        {
            Debug.Log("UIGameBox被调用了");
            // Set before any lookup, so GameBoxApp points at this instance even if a later GetBind
            // fails.
            GameBoxApp.GameBoxPanel = this;
            uiDefaultPanel = transform.GetComponent<UIDefaultPanel>();

            // Each name must match a binding on UIDefaultPanel; these lookups come before
            // FnInitEvent and FnInit, which use the fields.
            text_tips = uiDefaultPanel.GetBind("Text_tips").GetComponent<Text>();
            btn_arrow = uiDefaultPanel.GetBind("Btn_arrow").GetComponent<Image>();
            obj_btnGame = uiDefaultPanel.GetBind("obj_game").gameObject;

            tr_panel = uiDefaultPanel.GetBind("Plane").GetComponent<RectTransform>();
            rectTr_Content = uiDefaultPanel.GetBind("Content").GetComponent<RectTransform>();
            rectTr_beginPos = uiDefaultPanel.GetBind("tr_beginpos").GetComponent<RectTransform>();
            rectTr_endPos = uiDefaultPanel.GetBind("tr_endpos").GetComponent<RectTransform>();
            rectTr_outPos = uiDefaultPanel.GetBind("tr_outPos").GetComponent<RectTransform>();
            rectTr_inPos = uiDefaultPanel.GetBind("tr_inPos").GetComponent<RectTransform>();
            FnInitEvent();
            FnInit();
        }

        /// <summary>
        /// 初始化点击事件
        /// </summary>
        private void FnInitEvent()
        {
            TouchEventTrigger.Get(btn_arrow.gameObject).onClick = FnClickArrow;
        }

        /// <summary>
        /// 初始化显示
        /// </summary>
        private void FnInit()
        {
            text_tips.text = "游戏盒子";
            // The template is hidden before cloning, so the clones start inactive; each ItemIcon
            // re-enables its own copy while the template stays hidden.
            obj_btnGame.SetActive(false);
            //创建App信息
            FnCreateAppInfo();
            // The panel starts closed, at inPos, with the arrow at beginPos; b_isOut is false to
            // match.
            btn_arrow.rectTransform.anchoredPosition = rectTr_beginPos.anchoredPosition;
            tr_panel.anchoredPosition = rectTr_inPos.anchoredPosition;
        }

        /// <summary>
        /// 创建App信息
        /// </summary>
        private void FnCreateAppInfo()
        {
            // Because the list is only created when null, a repeated call appends entries rather
            // than replacing them.
            if (List_AppInfo == null)
            {
                List_AppInfo = new List<ItemIcon>();
            }

            // A null list leaves the content empty.
            if (Const.list_postAppInfo != null)
            {
                for (var i = 0; i < Const.list_postAppInfo.Count; i++)
                {
                    // Clones are named by index, so the third record gives 2_apk.
                    var obj = obj_btnGame.Instantiate().Name(i + "_apk");
                    obj.transform.SetParentAndRes(rectTr_Content.transform);
                    var itemScript = new ItemIcon(obj, Const.list_postAppInfo[i]);

                    List_AppInfo.Add(itemScript);
                }
            }
        }

        /// <summary>
        /// 点击箭头
        /// </summary>
        private void FnClickArrow(GameObject obj)
        {
            // The flag flips first, so it names the target state of the tween below.
            b_isOut = !b_isOut;
            if (b_isOut)
            {
                // The arrow stays hidden during the 0.3 s linear slide out and reappears at endPos
                // in FnGoOutOver.
                btn_arrow.gameObject.SetActive(false);
                tr_panel.DOAnchorPos(rectTr_outPos.anchoredPosition, .3f).SetEase(Ease.Linear).OnComplete(FnGoOutOver);
            }
            else
            {
                // When sliding in, the arrow stays visible at its out position until FnGoInOver
                // moves it back.
                btn_arrow.gameObject.SetActive(true);
                tr_panel.DOAnchorPos(rectTr_inPos.anchoredPosition, .3f).SetEase(Ease.Linear).OnComplete(FnGoInOver);
            }
        }

        /// <summary>
        /// 出去完成回调
        /// </summary>
        private void FnGoOutOver()
        {
            btn_arrow.gameObject.SetActive(true);
            // Turned 180 degrees so the arrow points the other way while the panel is out.
            btn_arrow.transform.SetLocalRotationZ(180);
            btn_arrow.rectTransform.anchoredPosition = rectTr_endPos.anchoredPosition;
        }

        /// <summary>
        /// 进来完成回调
        /// </summary>
        private void FnGoInOver()
        {
            btn_arrow.gameObject.SetActive(true);
            // Rotation and position restore the closed layout that FnInit sets.
            btn_arrow.transform.SetLocalRotationZ(0);
            btn_arrow.rectTransform.anchoredPosition = rectTr_beginPos.anchoredPosition;
        }
    }
}
