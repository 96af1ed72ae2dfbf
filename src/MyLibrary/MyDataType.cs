/*
 * Holds two depth constants and one mutable static count, _intDoorKeyNum, which starts at zero.
 */
using UnityEngine;

namespace MyLibrary
{
    /// <summary>
    /// 自作型クラス.
    /// </summary>
    public class MyDataType : MonoBehaviour
    {
        // デプスのタイプ
        public const int STAGE_OBJ_ZOOM_DEPTH = 50;
        public const int ITEM_ICON_ZOOM_DEPTH = 100;

        // 必要なカギの数
        public static int _intDoorKeyNum = 0;
    }
}
