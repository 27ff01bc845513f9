/*
 * Two-line prompt that switches CameraSwitch to camera 0 each time it is enabled, before
 * ChatControl steps through its lines.
 */
using UnityEngine;

public class UI2glassCtrl : ChatControl
{
    public CameraSwitch cameras;
    void Start()
    {
        texts = new Say[]{
            new Say(){person = 1, content = "刚刚我好像看到了我的眼镜,,,在洗手池上，试着看下眼镜上的摄像头吧", },
            new Say(){person = 0, content = "（按“2”键获得眼镜摄像头画面）"},
        };
    }
    void Update()
    {
        setMsgBoxContent();
    }
    private void OnEnable()
    {
        cameras.SwitchCamera(0);
    }
}
