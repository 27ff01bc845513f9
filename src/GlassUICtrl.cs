/*
 * Five-line player monologue stepped by ChatControl; its last line asks for a key press, and the
 * key that actually closes the box is the inspector's endkey.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class GlassUICtrl : ChatControl
{
    void Start()
    {
        texts = new Say[]{
            new Say(){person = 1, content = "我的眼镜...\n也不知道眼镜上装的针孔摄像头刚刚有没有被他们摔坏。", },
            new Say(){person = 1, content = "在这里，我想要活，总要有一些防身的技巧。之前偷偷在林老师眼镜上装的监控设备到现在也没有被发现...", },
            new Say(){person = 1, content = "门外传来脚步声，是谁...？小心为妙", },
            new Say(){person = 1, content = "应该是林老师，不是他们...等等，林老师？", },
            new Say(){person = 1, content = "（按“3”键获得老师眼镜摄像头画面）"},
        };
    }
    void Update()
    {
        setMsgBoxContent();
    }

}
