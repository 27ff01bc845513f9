/*
 * Shows a two-line note dialogue, but succ is set in Start, so the timer runs from the first frame
 * and loads VedioScene2 after three seconds, whether or not the lines were read.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Badcrumble : ChatControl
{
    bool succ;
    float timer;
    void Start()
    {
        texts = new Say[]
        {
            new Say(){person = 0, content = "一张嘲笑我文弱的纸条。",},
            new Say(){person = 1, content = "随便用几个字，就可以定义别人，可以随意羞辱别人\n他们以为自己是谁！", },
        };
        succ = true;

    }
    void Update()
    {
        setMsgBoxContent();
        if(succ)
        {
            timer += Time.deltaTime;
            if(timer >=3f){
                SceneManager.LoadScene("VedioScene2");
            }
        }
    }
}
