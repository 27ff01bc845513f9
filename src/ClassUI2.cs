/*
 * Nine-line classroom scene stepped by ChatControl, one line per Space press after the first. The
 * person 6 line shows portrait children 1, 4 and 5 at once for a group reaction before the
 * player's closing lines.
 */
using UnityEngine;


public class ClassUI2 : ChatControl
{
    void Start()
    {
        texts = new Say[]{
            new Say(){person = 1, content = "（坐下）这是什么课？", },
            new Say(){person = 4, content = "数学课，你怎么了？"},
            new Say(){person = 2, content = "来，让我们看看昨天的周测卷子。"},
            new Say(){person = 2, content = "......"},
            new Say(){person = 2, content = "你们看看，这就是你们的周测成绩？这是你们对待学习的态度？"},
            new Say(){person = 2, content = "都不是小孩子了，自己看看离考试还有多少天？"},
            new Say(){person = 6, content = "。。。。。。"},
            new Say(){person = 1, content = "寄，这时候被抓住没带卷子，绝对完蛋。"},
            new Say(){person = 1, content = "【四处翻翻吧】"},
        };
    }


    // Update is called once per frame
    void Update()
    {
        setMsgBoxContent();
    }
}
