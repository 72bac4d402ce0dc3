/*
 * AbstractSaver is the storage contract the components use. It stores values, lists and
 * dictionaries under a string tag, offers a per-tag Exists check, and answers whole-save queries.
 * SaverManager carries the one saver the scene uses.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BrivaVia {
    public abstract class AbstractSaver : MonoBehaviour {
        public abstract void Save<T>(T item, string tag);
        public abstract T Load<T>(string tag);

        public abstract void Save<T>(List<T> item, string tag);
        public abstract List<T> LoadList<T>(string tag);

        public abstract void Save<T, K>(Dictionary<T, K> item, string tag);
        public abstract Dictionary<T, K> LoadDictionary<T, K>(string tag);

        /// <summary>
        /// Callers such as RewardPath test this before Load, so tags that were never saved keep
        /// their defaults.
        /// </summary>
        public abstract bool Exists(string tag);
        public abstract bool SaveExists();
        public abstract void DeleteSave();
    }

    /// <summary>
    /// Holds the active saver, reached as Lantelin.Saver.Lantelin.
    /// </summary>
    public class SaverManager : MonoBehaviour {
        public AbstractSaver Lantelin;
    }
}
