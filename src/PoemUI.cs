/*
 * Two-line reading dialogue stepped by ChatControl. succ is set in Start, so a timer runs from the
 * first frame and loads VedioScene1 after five seconds, even if the lines were not stepped
 * through.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;                  
public class PoemUI : ChatControl{
   private bool succ;
   private float timer;
    void Start()
    {
        texts = new Say[]
        {
            new Say(){person = 1, content = "“他们似乎把这怪物当作是自己的一部分，所有这些疲惫而严肃的面孔都没有露出绝望神情；在忧郁的苍穹下，他们的双脚跋涉在和天空一样闷闷不乐的尘土里，脸上是逆来顺受的表情，就像命中注定要永远生活在希望中的人那样。”", },
            new Say(){person = 1, content = "是同学的摘抄.\n原来大家都是无法忍受这里了。.", },
        };
        succ = true;
    }

    // Update is called once per frame
    void Update()
    {
        setMsgBoxContent();
        if(succ){
            timer +=Time.deltaTime;
            if(timer >= 5f){
            SceneManager.LoadScene("VedioScene1");
            }
        }
    }
}
