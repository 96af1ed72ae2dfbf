/*
 * Shows face sprites on the UISprite attached to the same GameObject, choosing names from rows set
 * in the inspector. SwitchFace maps a face key to a row of C_Face. A row with one sprite is shown
 * as a still image. A longer row starts the MabatakiAnime coroutine, which steps through the row
 * twice, rests, then calls SwitchFace again with the same key. That loop runs until another
 * SwitchFace call or destruction ends it. FaceIndex and FaceType are the state the coroutine reads
 * on each step.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(UISprite))]
public class CharaFaceChange : MonoBehaviour
{
    /*
     キャラ顔の切り替えスクリプト
     便利ちゃんのパーツ切り替えと、小太郎のパーツ切り替えで
     処理がことなるため、2つ作作成
     */

    [SerializeField]
    private ClassFaceName[] C_Face;

    /// <summary>
    /// Row of C_Face being shown; only SwitchFace sets it, and SwitchSprite and the coroutine read
    /// it.
    /// </summary>
    private int FaceIndex;
    /// <summary>
    /// Last key passed to SwitchFace, kept so the coroutine can restart the same face when it
    /// finishes.
    /// </summary>
    private string FaceType;


    private UISprite uisCharaFace;

    private void Awake()
    {
        uisCharaFace = GetComponent<UISprite>();
    }

    private void OnDestroy()
    {
        for (int i = 0; i < C_Face.Length; i++)
        {
            C_Face[i] = null;
        }
        
        uisCharaFace = null;
    }

    //SelectSpriteを次の画像に切り替え
    private void SwitchSprite(int No)
    {
        if (null != uisCharaFace)
        {
            // No must be a valid index into the current row; the coroutine's loops keep it below
            // the row length.
            uisCharaFace.spriteName = C_Face[FaceIndex].stSpriteName[No];
        }
    }

    //文字列→FaceNo
    private int ReturnFaceNo(string FaceName)
    {
        // Keys Ft_01 to Ft_10 map to rows 0 to 9, so Ft_03 gives 2. Any other key, null included,
        // gives row 0, so C_Face needs at least as many rows as the highest key used.
        int L_FaceNo;
        switch(FaceName)
        {
            case "Ft_01":
                L_FaceNo = 0;
                break;
            case "Ft_02":
                L_FaceNo = 1;
                break;
            case "Ft_03":
                L_FaceNo = 2;
                break;
            case "Ft_04":
                L_FaceNo = 3;
                break;
            case "Ft_05":
                L_FaceNo = 4;
                break;
            case "Ft_06":
                L_FaceNo = 5;
                break;
            case "Ft_07":
                L_FaceNo = 6;
                break;
            case "Ft_08":
                L_FaceNo = 7;
                break;
            case "Ft_09":
                L_FaceNo = 8;
                break;
            case "Ft_10":
                L_FaceNo = 9;
                break;
            default:
                L_FaceNo = 0;
                break;
        }
        return L_FaceNo;
    }

    
    //まばたきアニメ
    private IEnumerator MabatakiAnime()
    {
        // Integer Random.Range excludes its upper bound, so this first wait is always 1 second.
        int X = Random.Range(1, 2);
        float WaitTime = 0.08f;

        int IndexLength = C_Face[FaceIndex].stSpriteName.Length;


        //通常[先頭]
        SwitchSprite(0);

        //指定回数秒数分待つ
        yield return new WaitForSeconds(X);

        //閉じる
        for (int i = 1; i < IndexLength; i++)
        {
            // For a three-sprite row this shows frames 1 and 2 for 0.08 s each, then the next step
            // returns to sprite 0.
            SwitchSprite(i);
            yield return new WaitForSeconds(WaitTime);
        }

        //通常[先頭]
        SwitchSprite(0);

        //待ち
        yield return new WaitForSeconds(WaitTime + 0.05f);

        //閉じる
        for (int i = 1; i < IndexLength; i++)
        {
            SwitchSprite(i);
            yield return new WaitForSeconds(WaitTime);
        }

        //通常[先頭]
        SwitchSprite(0);

        //指定回数秒数分待つ
        X = Random.Range (2,4);
        // Random.Range(2,4) gives 2 or 3. One full cycle of a three-sprite row therefore lasts 1 +
        // 0.16 + 0.13 + 0.16 + 2 or 3, which is 3.45 or 4.45 seconds.
        yield return new WaitForSeconds(X);


        //オーバーラップ
        SwitchFace(FaceType);
    }

    public void SwitchFace(string F_Type)
    {
        //次の〆をセット
        FaceType = F_Type;
        //次の〆をFaceNoに変換
        FaceIndex = ReturnFaceNo(FaceType);

        // StopCoroutine runs first so only one blink loop exists. Both calls use the string
        // overloads because StopCoroutine(string) only finds coroutines started with
        // StartCoroutine(string).
        if (1 < C_Face[FaceIndex].stSpriteName.Length)
        {
            //オーバーラップしないように停止
            StopCoroutine("MabatakiAnime");
            StartCoroutine("MabatakiAnime");
        }else
        {
            //まばたきの停止
            StopCoroutine("MabatakiAnime");
            //画像切り替え
            SwitchSprite(0);
        }
    }


    //匿名クラス
    [System.Serializable]
    private class ClassFaceName
    {
        /// <summary>
        /// Sprite names for one face, resting sprite first.
        /// </summary>
        public string[] stSpriteName;
    }
}
