/*
 * Keeps one fade image across scene loads, with Start destroying any later duplicate. CutImageIn
 * blocks clicks and raises the image alpha by 0.01 per frame until it is opaque, about 100 frames.
 * It then runs the callback and starts CutImageOut, which lowers the alpha the same way and
 * unblocks clicks.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace CutScene{
// 用于过场动画切换
public class CutBack : MonoBehaviour
{
    public Image ima;
    Color c = new Color(0,0,0,0.01f);
    public static CutBack instance;
    void Start()
    {
        if(instance != null && instance != this){
            Destroy(gameObject);
        }else{
            instance = this;
        }
        DontDestroyOnLoad(this);
    }
    public IEnumerator CutImageIn(UnityEngine.Events.UnityAction ac){
        ima.raycastTarget = true;
        while(ima.color.a < 1){
            ima.color += c;
            yield return null;
        }
        ac();
        StartCoroutine(CutImageOut());
    }
    public IEnumerator CutImageOut(){
        while(ima.color.a > 0){
            ima.color-=c;
            yield return null;
        }
        ima.raycastTarget = false;
    }
}
}
