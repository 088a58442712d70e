using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using System.Security.Cryptography;
using System.Net.Sockets;
using System.Linq;

public class AssetUpdateLevel : MonoBehaviour
{

    void Awake()
    {
#if UNITY_IPHONE || UNITY_ANDROID
        Screen.sleepTimeout = -1;
#endif
        StartCoroutine(GetServersList());
    }

    IEnumerator GetServersList()
    {
        string url = Global.serverListUrl + "passport/index.php/ServerData/getServerList";
        Debug.Log("Conect " + url);
        WWW www = new WWW(url);
        yield return www;
        if (www.error == null)
        {
            Debug.Log("Conect Success " + www.text);
            LoginData.serverJsonData = JsonMapper.ToObject(www.text);
            if (LocalDataer.lastLoginServerIndex >= LoginData.serverJsonData.Count)
            {
                LocalDataer.lastLoginServerIndex = 0;
            }
            string sVersion = LoginData.serverJsonData[LocalDataer.lastLoginServerIndex]["Version"].ToString().Trim();
            if (sVersion == AssetManager.GetClientVersion())
            {
                StartCoroutine(DirectStart());
            }
            else
            {
                if (Global.DebugMode) //测试直接更新
                {
                    AssetManager.UpdateClientVersion(sVersion);
                    Test();
                }
                else
                {
                    Transform parent = UIManager.AddRoot();
                    GameObject add = Instantiate(Resources.Load<GameObject>("Solid/Prefabs/UpdateGame")) as GameObject;
                    if (!add)
                    {
                        Debug.LogError("UIManager::AddUI, UpdateGame load failed!!");
                    }
                    Transform addTF = add.transform;
                    addTF.parent = parent;
                    addTF.localPosition = Vector3.zero;
                    addTF.localScale = Vector3.one;
                    add.SetActive(true);
                    add.AddComponent<AssetUpdate>();
                }
            }
        }
        else
        {
            Debug.Log("Conect Error " + www.error);
            ExceptionManager.NetworkException(delegate ()
            {
                return;

            });
        }
    }

    void Test()
    {
        StartCoroutine(DirectStart());
    }

    IEnumerator DirectStart()
    {
        Debug.Log("1.add gamedriver");
        GameObject go = new GameObject();
        go.AddComponent<GameDriver>();
        yield return new WaitForEndOfFrame();

        Debug.Log("2.login");
        SceneManager.LoadToScene(SceneManager.Scenes.Login);
    }
}
