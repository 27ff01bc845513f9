/*
 * Three-line dialogue stepped by ChatControl; its person-0 closing prompt hides all portraits
 * while telling the player which key switches view.
 */
using UnityEngine;

public class BktbrokenUI : ChatControl
{
   private void Start()
    {
        texts = new Say[]
        {
             new Say(){person = 1, content = "桶里的水渐渐流光了...", },
            new Say(){person = 1, content = "门应该可以推开！", },
             new Say(){person = 0, content = "【请按\"1\"键切换到主视角】"},
        };

    }
    void Update()
    {
        setMsgBoxContent();
    }

}
