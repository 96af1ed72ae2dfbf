/*
 * Static helpers for building and tearing down scene objects: spawning a prefab, given directly or
 * as a Resources path, under a parent with a local scale and position; loading clips from
 * Resources/Audio; setting sprite depth; filling a GameButtonManager; configuring an alpha tween;
 * and destroying or nulling GameObject properties found by reflection. Every spawn overload runs
 * Instantiate and then setParrent, so placement is always relative to the parent.
 */
using UnityEngine;
using System.Linq;

namespace MyLibrary
{
    /// <summary>
    ///アプリ内で良く使う処理集自作クラス
    /// </summary>
    public class MyMethod : MonoBehaviour
    {

        /// <summary>
        /// GameObejctの生成
        /// 親持ちオブジェクトを生成する場合はこっちから。
        /// </summary>
        public static void _ObjectInstanceStart(GameObject goInstObj, Transform ParentTransform, Vector3 v3Scale, Vector3 v3Pos)
        {
            GameObject goInstance;
            goInstance = Instantiate(goInstObj) as GameObject;
            setParrent(ref goInstance, ref ParentTransform, v3Scale, v3Pos);
            // Clearing goInstance only drops the local reference; the spawned object stays in the
            // scene.
            goInstance = null;
        }
        /// <summary>
        /// Short overloads pass Vector3.one and Vector3.zero, so the child sits on its parent's
        /// origin at unit local scale.
        /// </summary>
        public static void _ObjectInstanceStart(GameObject goInstObj, Transform ParentTransform)
        {
            GameObject goInstance;
            goInstance = Instantiate(goInstObj) as GameObject;
            setParrent(ref goInstance, ref ParentTransform, Vector3.one, Vector3.zero);
            goInstance = null;
        }
        /// <summary>
        /// The Retrun forms do the same work but hand back the instance so the caller can keep or
        /// destroy it.
        /// </summary>
        public static GameObject _ObjectInstanceStartRetrun(GameObject goInstObj, Transform ParentTransform, Vector3 v3Scale, Vector3 v3Pos)
        {
            GameObject goInstance;
            goInstance = Instantiate(goInstObj) as GameObject;
            setParrent(ref goInstance, ref ParentTransform, v3Scale, v3Pos);
            return goInstance;
        }
        public static GameObject _ObjectInstanceStartRetrun(GameObject goInstObj, Transform ParentTransform)
        {
            GameObject goInstance;
            goInstance = Instantiate(goInstObj) as GameObject;
            setParrent(ref goInstance, ref ParentTransform, Vector3.one, Vector3.zero);
            return goInstance;
        }
        public static void _ObjectInstanceStart(string ResLoadName, Transform ParentTransform, Vector3 v3Scale, Vector3 v3Pos)
        {
            GameObject goInstance;
            // Resources.Load takes a path under a Resources folder without extension; when nothing
            // is there it returns null and Instantiate fails instead of spawning.
            goInstance = Instantiate(Resources.Load(ResLoadName)) as GameObject;
            setParrent(ref goInstance, ref ParentTransform, v3Scale, v3Pos);
            goInstance = null;
        }
        public static void _ObjectInstanceStart(string ResLoadName, Transform ParentTransform)
        {
            GameObject goInstance;
            goInstance = Instantiate(Resources.Load(ResLoadName)) as GameObject;
            setParrent(ref goInstance, ref ParentTransform, Vector3.one, Vector3.zero);
            goInstance = null;
        }
        public static GameObject _ObjectInstanceStartRetrun(string ResLoadName, Transform ParentTransform, Vector3 v3Scale, Vector3 v3Pos)
        {
            GameObject goInstance;
            goInstance = Instantiate(Resources.Load(ResLoadName)) as GameObject;
            setParrent(ref goInstance, ref ParentTransform, v3Scale, v3Pos);
            return goInstance;
        }
        public static GameObject _ObjectInstanceStartRetrun(string ResLoadName, Transform ParentTransform)
        {
            GameObject goInstance;
            goInstance = Instantiate(Resources.Load(ResLoadName)) as GameObject;
            setParrent(ref goInstance, ref ParentTransform, Vector3.one, Vector3.zero);
            return goInstance;
        }

        // オーディオクリップをロードして返します。
        public static AudioClip _AudioClipLoadRetrun(string AudioName)
        {
            AudioClip loadClip;
            // For example, "button" loads "Audio/button"; the as-cast gives null when the path is
            // missing or the asset is not an AudioClip.
            loadClip = Resources.Load("Audio/" + AudioName) as AudioClip;
            return loadClip;
        }

        // 生成したオブジェクトに親情報を送る
        // 自分の親から子を生成する際に用いる。
        public static void setParrent(ref GameObject goChild, ref GameObject goParrent, Vector3 v3Scale, Vector3 v3Pos)
        {
            // Parenting comes first because assigning transform.parent keeps the world pose; the
            // local writes that follow then replace it with values in the parent's space.
            goChild.transform.parent = goParrent.transform;
            goChild.transform.localScale = v3Scale;
            goChild.transform.localPosition = v3Pos;

        }
        // 自分以外から子を生成する際に用いる。
        public static void setParrent(ref GameObject goChild, ref Transform TfParrent, Vector3 v3Scale, Vector3 v3Pos)
        {

            // A null TfParrent makes the object a root, so the local scale and position become
            // world values.
            goChild.transform.parent = TfParrent;
            goChild.transform.localScale = v3Scale;
            goChild.transform.localPosition = v3Pos;

        }
        // デプスを設定(スプライトに対して適用)
        public static void _setDepth(ref GameObject goObject, int intDepth)
        {
            // Objects without a UISprite are left as they are and no error is raised.
            if (null != goObject.GetComponent<UISprite>())
            {
                goObject.GetComponent<UISprite>().depth = intDepth;
            }
        }


        // ボタンプレスマネージャーに、関数を登録する。
        public static void _setGbm(ref GameObject goTargetObj, string strFuncName, string strArgument = "", int intArgument = 0, bool arrFlg = false, bool DoNotUseflags = false)
        {
            // Only null stops the call; an empty name is still written.
            if (strFuncName == null)
            {
                return;
            }
            // Needs a GameButtonManager on goTargetObj; without one gbm_Get is null and the next
            // assignment throws.
            GameButtonManager gbm_Get = goTargetObj.GetComponent<GameButtonManager>();
            gbm_Get.functionName = strFuncName;
            gbm_Get.strArgument = strArgument;
            gbm_Get.intArgument = intArgument;
            gbm_Get.arrFlg = arrFlg;
            gbm_Get = null;

        }




        // インスタンス化した変数の削除
        public static void _InstantiateObjectSDestroy<T>(ref T TargetClass, params string[] PropertyName)
        {
            // リフレクション
            // クラスが具体的に何かわからない場合、そのクラス情報を取得することができます。
            System.Reflection.PropertyInfo[] propertyInfo = TargetClass.GetType().GetProperties();


            // With no names given, every public property holding a non-null value is handled:
            // GameObject ones are destroyed, and all of them, GameObject or not, are set to null.
            // Null properties are skipped, so a second call does nothing more.
            if (PropertyName.Length == 0)
            {
                // 指定なしの場合はすべてを削除
                foreach (System.Reflection.PropertyInfo mi in propertyInfo)
                {
                    // Nullのオブジェクトに対してはdestroyを行わない。
                    if (null != mi.GetValue(TargetClass, null))
                    {
                        // GameObject型の変数のみに対して、Destroyを行います。
                        if (typeof(GameObject) == mi.PropertyType && null != mi)
                        {
                            // Unity destroys at the end of the frame, but the property is nulled
                            // at once.
                            GameObject.Destroy(mi.GetValue(TargetClass, null) as GameObject);
                        }

                        // 削除したインスタンスは、Nullへ初期化
                        mi.SetValue(TargetClass, null, null);
                    }
                }
            }
            else
            {
                // 指定のオブジェクトを削除し、Nullへ初期化
                foreach (string strName in PropertyName)
                {
                    // 該当する変数名を探す
                    foreach (System.Reflection.PropertyInfo mi in propertyInfo)
                    {
                        // Names must match exactly, case included; a name with no matching
                        // property is ignored.
                        if (mi.Name == strName)
                        {
                            // 該当する変数が見つかったら、
                            if (null != mi.GetValue(TargetClass, null))
                            {
                                // Nullでないなら
                                if (typeof(GameObject) == mi.PropertyType && null != mi)
                                {
                                    // GameObject型なら
                                    Destroy(mi.GetValue(TargetClass, null) as GameObject);
                                    // Destroy
                                }

                                // Nullへ初期化
                                mi.SetValue(TargetClass, null, null);
                            }
                            // Stops at the first match and moves to the next requested name.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reuses an existing EndAnimeTarget and TweenAlpha or adds them, then overwrites from, to,
        /// duration and a single-pass style. EndAnimeTarget is touched only when EndEvent differs
        /// from string.Empty; a null EndEvent passes that check and is stored as null. With the
        /// defaults alpha goes from 1 to 0 over 1 second.
        /// </summary>
        public static void _setTweenAlpha(ref GameObject TalgetObj, string EndEvent = "", float fDtime = 1, float fFrom = 1, float fTo = 0)
        {
            if (string.Empty != EndEvent)
            {
                var ScrEET = TalgetObj.GetComponent<EndAnimeTarget>();
                if (null == ScrEET)
                {
                    TalgetObj.AddComponent<EndAnimeTarget>();
                    ScrEET = TalgetObj.GetComponent<EndAnimeTarget>();
                }
                ScrEET.stEndEvent = EndEvent;
            }
            var ScrTA = TalgetObj.GetComponent<TweenAlpha>();
            if (null == ScrTA)
            {
                TalgetObj.AddComponent<TweenAlpha>();
                ScrTA = TalgetObj.GetComponent<TweenAlpha>();
            }
            ScrTA.from = fFrom;
            ScrTA.to = fTo;
            ScrTA.style = UITweener.Style.Once;
            ScrTA.duration = fDtime;


        }


        // 回転の設定
        public static void _setLocalRotate(ref GameObject goObj, Vector3 v3Rotate)
        {
            // Angles are Euler degrees in the parent's space; for example (0,0,90) turns a quarter
            // about z.
            goObj.transform.localRotation = Quaternion.Euler(v3Rotate);
        }

    }
}
