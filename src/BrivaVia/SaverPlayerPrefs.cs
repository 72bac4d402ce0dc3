/*
 * Implements AbstractSaver on Unity PlayerPrefs for int, float, string and bool only. Every key is
 * saveTag, an underscore and the tag, so the default saveTag turns
 * "SignUp.RewardPath.currentReward" into "Lantelin_SignUp.RewardPath.currentReward". Other value
 * types, lists and dictionaries log a warning, and loads of them return default or null.
 * DeleteSave does nothing.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BrivaVia {
    public class SaverPlayerPrefs : AbstractSaver {
        public string saveTag = "Lantelin";
        private string filenamePath;
        private string FilenamePath {
            get {
                // Built once on first use, so changing saveTag afterwards does not change the
                // prefix.
                if(string.IsNullOrEmpty(filenamePath)) {
                    filenamePath = saveTag + "_";
                }
                return filenamePath;
            }
        }

        /// <summary>
        /// Chooses the branch by the runtime value with is, and converts through System.Convert
        /// because a generic T cannot be cast straight to int or float.
        /// </summary>
        public override void Save<T>(T item, string tag) {
            if(item is int) {
                PlayerPrefs.SetInt(FilenamePath + tag, System.Convert.ToInt32(item));
            } else
                if(item is float) {
                PlayerPrefs.SetFloat(FilenamePath + tag, (float)System.Convert.ToDouble(item));
            } else
                    if(item is string) {
                PlayerPrefs.SetString(FilenamePath + tag, System.Convert.ToString(item));
            } else
                        if(item is bool) {
                // Bools are stored as 1 or 0, and Load reads true only for exactly 1.
                PlayerPrefs.SetInt(FilenamePath + tag, System.Convert.ToBoolean(item) ? 1 : 0);
            } else {
                Debug.LogWarning("Unsupported type by SaverPlayerPrefs");
            }
        }

        public override T Load<T>(string tag) {
            System.Type type = typeof(T);

            if(type == typeof(int)) {
                // ChangeType boxes the value back into T. A tag that was never saved reads as the
                // PlayerPrefs default, which is 0 here.
                return (T)System.Convert.ChangeType(PlayerPrefs.GetInt(FilenamePath + tag), typeof(T));
            }
            if(type == typeof(float)) {
                return (T)System.Convert.ChangeType(PlayerPrefs.GetFloat(FilenamePath + tag), typeof(T));
            }
            if(type == typeof(string)) {
                return (T)System.Convert.ChangeType(PlayerPrefs.GetString(FilenamePath + tag), typeof(T));
            }
            if(type == typeof(bool)) {
                return (T)System.Convert.ChangeType(PlayerPrefs.GetInt(FilenamePath + tag) == 1 ? true : false, typeof(T));
            }

            Debug.LogWarning("Unsupported type by SaverPlayerPrefs");
            return default(T);

        }

        public override void Save<T>(List<T> item, string tag) {
            Debug.LogWarning("Save list is not supported in SaverPlayerPrefs");
        }

        public override List<T> LoadList<T>(string tag) {
            Debug.LogWarning("LoadList is not supported in SaverPlayerPrefs");
            return null;
        }

        public override void Save<T, K>(Dictionary<T, K> item, string tag) {
            Debug.LogWarning("Save dictionary is not supported in SaverPlayerPrefs");
        }

        public override Dictionary<T, K> LoadDictionary<T, K>(string tag) {
            Debug.LogWarning("LoadDictionary is not supported in SaverPlayerPrefs");
            return null;
        }

        public override bool Exists(string tag) {
            return PlayerPrefs.HasKey(FilenamePath + tag);
        }

        public override bool SaveExists() {
            // Always true; existence is checked per key through Exists instead.
            return true;
        }

        public override void DeleteSave() {
            Debug.LogWarning("Delete Save is not supported in SaverPlayerPrefs");
            //not support
        }
    }
}
