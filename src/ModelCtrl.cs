/*
 * Logs every left click and raycasts from the main camera, logging again when the hit object is
 * named classroom. Releasing Space loads the Toilet scene.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
public class ModelCtrl : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        { // 0 表示左键，1 表示右键，2 表示中键
            Debug.Log("donnot click");
            //创建射线
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            //定义射线结果变量
            RaycastHit hit;
            // 若射线已经碰撞到任何游戏物体
            if (Physics.Raycast(ray, out hit))
            {
                // 测试点击的物体
                if (hit.collider.gameObject.name.Equals("classroom"))
                {
                    Debug.Log("donot click the teacher");
                }
            }
        }
        // Independent of clicks, it fires on any frame where Space comes up.
        if(Input.GetKeyUp(KeyCode.Space)){
            SceneManager.LoadScene("Toilet");
        }
    }

}
