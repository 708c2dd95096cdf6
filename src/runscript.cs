/*
 * Cycles the object's children like animation frames, showing one and advancing every 0.15 seconds
 * of counted time. Start collects and hides all children, then shows the first; Update hides the
 * current one and shows the next. The timer only runs while onTime is set: it starts true,
 * collision exit clears it and collision entry sets it again.
 */
using UnityEngine;

public class runscript : MonoBehaviour
{
    //子オブジェクトを格納する
    int index;
    // 管理した子オブジェクトの数
    int o_max;
    //切り替える
    GameObject[] childObjects;
    float interval = 0.15f;
    float timer;
    //時間を計測
    bool onTime = true;
    void Start()
    {
        o_max = transform.childCount;
        //child配列のサイズを変更
        childObjects = new GameObject[o_max];
        for (int i = 0;i < o_max;i++)
        {
            //切り替える子オブジェクトを格納
            childObjects[i] = transform.GetChild(i).gameObject;
        }
        foreach (GameObject g in childObjects)
        {
            //画像を非表示にする
            g.SetActive(false);
        }
        //戦闘の画像を表示する
        childObjects[index].SetActive(true);
    }
    void Update()
    {
        // 時間になったら
        if (timer >= interval)
        {
            timer = 0;
            //表示してる画像を非表示にする
            childObjects[index].SetActive(false);
            //indexの数を増やす
            index++;
            //indexが配列数と同じだったらindexに0を代入する
            if (index == o_max)
            {
                // With three children, index runs 0, 1, 2 and then wraps back to 0.
                index = 0;
            }
            //indexの数と同じ配列を表示する
            childObjects[index].SetActive(true);
        }
        //onTimeがtrueの場合に計測する
        if (onTime == true)
        {
            timer += Time.deltaTime;
        }
    }
    private void OnCollisionEnter(Collision collision)
    {
        onTime = true;
    }
    private void OnCollisionExit(Collision collision)
    {
        onTime = false;
    }
}
