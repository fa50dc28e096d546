/*
 * Drives UIGameBox through its jobs on the panel that Program.LoadPanel lays out. xUnit builds a
 * new instance for each test, so each test gets a fresh panel, and its console output goes to a
 * StringWriter so that log lines and OpenURL prints can be asserted. Dispose destroys the panel
 * and resets the static Const fields and GameBoxApp.GameBoxPanel, so one test's state does not
 * leak into the next. The tests call Start directly, click through IPointerClickHandler, and
 * advance tweens with DOTween.ManualUpdate.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DG.Tweening;
using DorraRo.HotFix;
using DorraRo.HotFix.UI;
using Example;
using QFramework.PerimeterGame;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The game box jobs, on the panel as the example lays it out.
    /// </summary>
    public class GameBoxTests : IDisposable
    {
        readonly UIDefaultPanel panel = Program.LoadPanel().GetComponent<UIDefaultPanel>();
        readonly StringWriter log = new StringWriter();

        public GameBoxTests()
        {
            Console.SetOut(log);
        }

        public void Dispose()
        {
            panel.Destory();
            Const.list_postAppInfo = null;
            Const.IsClickGameBoxIcon = false;
            GameBoxApp.GameBoxPanel = null;
        }

        Vector2 At(string name) => ((RectTransform)panel.GetBind(name)).anchoredPosition;

        /// <summary>
        /// Only active objects can be clicked, and a missing name throws here.
        /// </summary>
        static void Click(string name) => GameObject.Find(name).GetComponent<IPointerClickHandler>().OnPointerClick(new PointerEventData());

        [Fact]
        public void StartListsAppsAndLoadsTheirIcons()
        {
            var png = Path.GetTempFileName();
            // The stub's LoadImage reads only the header, so these bytes are enough to give the
            // sprite size checked below.
            File.WriteAllBytes(png, new byte[] { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, 48, 0, 0, 0, 32 });
            // The second icon points at a missing file, so its fetch fails: this gives the logged
            // error and the null sprite asserted below.
            Const.list_postAppInfo = new List<string> { "Alpha|" + new Uri(png) + "|https://a/", "Beta|file:///no/such.png|https://b/" };
            UIGameBox.Start();
            // Deleting the file right after Start works because the stub web request fetches the
            // file during Start.
            File.Delete(png);

            Assert.Equal("游戏盒子", panel.GetBind("Text_tips").GetComponent<Text>().text);
            Assert.False(panel.GetBind("obj_game").gameObject.activeSelf);
            Assert.Equal(2, panel.GetBind("Content").childCount);
            var first = GameObject.Find("0_apk").transform;
            var second = GameObject.Find("1_apk").transform;
            Assert.Equal(("Content", "Alpha"), (first.parent.name, first.Find("text_game").GetComponent<Text>().text));
            Assert.Equal(("Content", "Beta"), (second.parent.name, second.Find("text_game").GetComponent<Text>().text));
            var sprite = first.GetComponent<Image>().sprite;
            Assert.Equal((48f, 32f, new Vector2(0.5f, 0.5f)), (sprite.rect.width, sprite.rect.height, sprite.pivot));
            Assert.Null(second.GetComponent<Image>().sprite);
            Assert.Contains("推广App图标 UnityWebRequest Error", log.ToString());
            Assert.NotNull(GameBoxApp.GameBoxPanel);
            // After Start, Plane sits at the tr_inPos marker and Btn_arrow at tr_beginpos.
            Assert.Equal((At("tr_inPos"), At("tr_beginpos")), (At("Plane"), At("Btn_arrow")));
        }

        [Fact]
        public void ArrowSlidesThePanelOutAndBack()
        {
            UIGameBox.Start();
            // With no app list set, Start adds no items.
            Assert.Equal(0, panel.GetBind("Content").childCount);
            var arrow = panel.GetBind("Btn_arrow");

            Click("Btn_arrow");
            // The arrow stays hidden while the slide runs and comes back when the one-second
            // ManualUpdate completes the tween.
            Assert.False(arrow.gameObject.activeSelf);
            DOTween.ManualUpdate(1, 1);
            Assert.Equal((At("tr_outPos"), At("tr_endpos"), 180f, true), (At("Plane"), At("Btn_arrow"), arrow.localEulerAngles.z, arrow.gameObject.activeSelf));

            // A second click reverses the slide and turns the arrow back to z 0.
            Click("Btn_arrow");
            DOTween.ManualUpdate(1, 1);
            Assert.Equal((At("tr_inPos"), At("tr_beginpos"), 0f), (At("Plane"), At("Btn_arrow"), arrow.localEulerAngles.z));
        }

        [Fact]
        public void ClickingAnAppOpensItsPage()
        {
            Const.list_postAppInfo = new List<string> { "Alpha|file:///no/such.png|https://alpha.example/" };
            UIGameBox.Start();

            Click("0_apk");
            // The click also sets the shared flag, which Dispose clears for the next test.
            Assert.True(Const.IsClickGameBoxIcon);
            Assert.Contains("OpenURL https://alpha.example/", log.ToString());
        }
    }
}
