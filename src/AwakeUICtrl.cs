/*
 * Plays a four-line wake-up dialogue through ChatControl, one line per Space press after the
 * first, with the last line hiding every portrait.
 */
using UnityEngine;
public class AwakeUICtrl : ChatControl
{
    void Start()
    {
        texts = new Say[]
        {
            new Say(){person = 1, content = "头好痛...\n【按空格键继续】",},
            new Say(){person = 1, content = "不好，要上课了！...", },
            new Say(){person = 1, content = "得想办法离开厕所！", },
            new Say(){person = 0, content = "【探索一下周围的物品吧】"},
        };

    }
    void Update()
    {
        setMsgBoxContent();
    }
}
