/*
 * Three-line dialogue. Once its last line is shown, it waits 2.5 seconds, then activates nextscene
 * and destroys itself without needing a closing key. A closing key pressed during the wait still
 * closes it through ChatControl.
 */
using UnityEngine;

public class TeacherUI : ChatControl
{
    float timelimit = 2.5f;
    float timer;
    void Start()
    {
        texts = new Say[]{
            new Say(){person = 2, content = "啧", },
            new Say(){person = 2, content = "这里怎么这么脏？今天值日的学生是哪个?", },
            new Say(){person = 0, content = "【和她距离太远了，信号太弱，无法在他人视角停留】" },
        };
    }
    void Update()
    {
        setMsgBoxContent();
        if(index == texts.Length){
            
            if(timer < timelimit)
            {
                timer+=Time.deltaTime;
            }else
            {
                nextscene.SetActive(true);
                Destroy(gameObject);
            }
        }
    }
}
