/*
 * Runs the game box from a console with nothing drawn. It builds the panel in code, passes the
 * command-line arguments in as the promoted-app list, starts UIGameBox and prints the panel's
 * state. Each line read from standard input then names an object to click. After each click, one
 * DOTween.ManualUpdate step runs and the panel is printed again, so moves driven by tweens show up
 * between commands. The panel is built before Start, so the object named UIGameBox already exists
 * when Start runs.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using DorraRo.HotFix;
using DorraRo.HotFix.UI;
using QFramework.PerimeterGame;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// Does the engine's part: lays the game box out, starts it and turns typed names into clicks.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Each argument is one app entry in the "name|icon|url" form that Const describes.
        /// </summary>
        public static void Main(string[] args)
        {
            var panel = LoadPanel().GetComponent<UIDefaultPanel>();
            // This must be set before UIGameBox.Start, which adds one item under Content per
            // entry, as the tests show.
            Const.list_postAppInfo = new List<string>(args);
            UIGameBox.Start();
            Print(panel);
            // The loop ends only when standard input is closed and ReadLine returns null.
            for (string name; (name = Console.ReadLine()) != null;)
            {
                // GameObject.Find matches only active objects, so a hidden Btn_arrow reports
                // "Nothing to click" until it is shown again.
                var handler = GameObject.Find(name)?.GetComponent<IPointerClickHandler>();
                if (handler == null)
                {
                    Console.WriteLine("Nothing to click: " + name);
                    continue;
                }
                handler.OnPointerClick(new PointerEventData());
                // This advances every playing tween by one second, so a tween of up to one second
                // lands before the print below.
                DOTween.ManualUpdate(1, 1);
                Print(panel);
            }
        }

        /// <summary>
        /// Lays the UIGameBox panel out as its prefab would, with no art.
        /// </summary>
        public static GameObject LoadPanel()
        {
            // The names match what GetBind and the tests look up. obj_game, with an Image and a
            // text_game child, has the shape that Print expects of each item under Content.
            var root = new GameObject("UIGameBox");
            root.AddComponent<UIDefaultPanel>();
            Add("Text_tips", root).AddComponent<Text>();
            var plane = Add("Plane", root);
            Add("Content", plane);
            var game = Add("obj_game", plane);
            game.AddComponent<Image>();
            Add("text_game", game).AddComponent<Text>();
            Add("Btn_arrow", root).AddComponent<Image>();
            // Only the anchored x of these four markers is used: the tests expect Plane and
            // Btn_arrow to sit at tr_inPos and tr_beginpos after Start, and at tr_outPos and
            // tr_endpos after an arrow click.
            Add("tr_beginpos", root, -20);
            Add("tr_endpos", root, 380);
            Add("tr_inPos", root, -400);
            Add("tr_outPos", root, 0);
            return root;
        }

        /// <summary>
        /// The cast to RectTransform holds because each GameObject here gets a RectTransform as its
        /// first component. The x argument sets only the anchored x, so y stays 0.
        /// </summary>
        static GameObject Add(string name, GameObject parent, float x = 0)
        {
            var obj = new GameObject(name);
            obj.transform.SetParent(parent.transform);
            ((RectTransform)obj.transform).anchoredPosition = new Vector2(x, 0);
            return obj;
        }

        /// <summary>
        /// GetBind searches at any depth, but item.Find reaches only direct children. An item whose
        /// image has no sprite prints "icon none".
        /// </summary>
        static void Print(UIDefaultPanel panel)
        {
            var arrow = panel.GetBind("Btn_arrow");
            Console.WriteLine("Text_tips: " + panel.GetBind("Text_tips").GetComponent<Text>().text);
            Console.WriteLine("Plane at " + ((RectTransform)panel.GetBind("Plane")).anchoredPosition);
            Console.WriteLine("Btn_arrow at " + ((RectTransform)arrow).anchoredPosition + ", z " + arrow.localEulerAngles.z
                + (arrow.gameObject.activeSelf ? "" : ", hidden"));
            var content = panel.GetBind("Content");
            for (var i = 0; i < content.childCount; i++)
            {
                var item = content.GetChild(i);
                var icon = item.GetComponent<Image>().sprite?.texture;
                Console.WriteLine("  " + item.name + ": " + item.Find("text_game").GetComponent<Text>().text
                    + ", icon " + (icon == null ? "none" : icon.width + "x" + icon.height));
            }
        }
    }
}
