/*
 * Drives one promoted-app entry in the game box by parsing a name|icon|url record, showing the
 * name, loading the icon into the entry's Image, and opening the url when the image is tapped. The
 * constructor fetches the components and then calls Init, which wires the click and starts the
 * download as a coroutine through UniRx.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UniRx;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

namespace DorraRo.HotFix.UI
{
    public class ItemIcon
    {
        GameObject gameObject = null;

        private Image img_icon;
        private Text text_name;

        private string appInfo;
        private string name;
        private string icon;
        private string url;

        /// <summary>
        /// Expects obj to carry an Image and a child named text_game with a Text; if either is
        /// missing, the lookups below throw before Init runs.
        /// </summary>
        public ItemIcon(GameObject obj, string info)
        {
            this.gameObject = obj;
            this.appInfo = info;
            this.img_icon = this.gameObject.GetComponent<Image>();
            this.text_name = this.gameObject.transform.Find("text_game").GetComponent<Text>();

            Init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            this.gameObject.SetActive(true);
            // The record needs at least three '|'-separated fields: "Demo|a|b" gives name Demo,
            // icon a and url b, extra fields are ignored, and fewer fields throw
            // IndexOutOfRangeException.
            var data = appInfo.Split('|');
            this.name = data[0];
            this.icon = data[1];
            this.url = data[2];

            this.text_name.text = this.name;

            TouchEventTrigger.Get(this.img_icon.gameObject).onClick = OnClick;
            
            // Subscribe starts the coroutine without waiting on it, so the name shows at once and
            // the sprite fills in when the download ends.
            Observable.FromCoroutine(() => FnDownLoadPicture(icon, "StreamingAssets/Icon")).Subscribe();
        }

        /// <summary>
        /// 下载游戏盒子ICON
        /// </summary>
        /// <returns></returns>
        public IEnumerator FnDownLoadPicture(string url, string savepath)
        {
            var wr = new UnityWebRequest(url);
            // The true argument makes the downloaded texture readable.
            DownloadHandlerTexture texD1 = new DownloadHandlerTexture(true);
            wr.downloadHandler = texD1;
            yield return wr.SendWebRequest();

            // On a network or HTTP error the image keeps its current sprite and only a log line is
            // written.
            if (wr.isNetworkError || wr.isHttpError)
            {
                MyDebug.Log("推广App图标 UnityWebRequest Error" + wr.error);
            }
            else
            {
                Texture2D t2d = texD1.texture;
                // The sprite covers the whole texture, with its pivot at the centre.
                Sprite spr = Sprite.Create(t2d, new Rect(0, 0, t2d.width, t2d.height), new Vector2(0.5f, 0.5f));
                this.img_icon.sprite = spr;
            }
            // Reached on both paths, after the request has finished.
            wr.Dispose();
        }

        /// <summary>
        /// 点击事件
        /// </summary>
        /// <param name="obj"></param>
        public void OnClick(GameObject obj)
        {
            var pUrl = this.url;
            Debug.Log("打开的网页链接是" + pUrl);

            // The global flag is raised before OpenURL hands the link to the system.
            Const.IsClickGameBoxIcon = true;

            Application.OpenURL(pUrl);
        }

    }
}
