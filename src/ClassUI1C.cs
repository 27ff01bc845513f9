/*
 * Eight-line exchange between the player (person 1) and a teacher portrait (person 2), stepped by
 * ChatControl; what follows on closing comes from the inspector's ifhavenext, nextscene and
 * endkey.
 */
using UnityEngine;
public class ClassUI1C : ChatControl
{
    void Start()
    {
        texts = new Say[]
        {
            new Say(){person = 1, content = "报告", },
            new Say(){person = 2, content = "上课铃响了才回来？ 下课又到哪里野了？", },
            new Say(){person = 1, content = "不是的，老师，我…", },
            new Say(){person = 2, content = "你看看，满身都是脏东西。你去哪了？", },
            new Say(){person = 1, content = "我，我去了厕所，然后在回来的路上摔了一跤...", },
            new Say(){person = 2, content = "摔了一跤？没受伤吧？", },
            new Say(){person = 1, content = "我…我没事，谢谢老师关心。", },
            new Say(){person = 2, content = "你去擦擦手坐下吧。马上开始上课了。", },
        };

    }
    void Update()
    {
        setMsgBoxContent();
    }
}
