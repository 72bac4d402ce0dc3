using System;
using System.Collections.Generic;
using UnityEngine;
using PlayFab.ClientModels;

namespace BrivaVia {
    /// <summary>
    /// Knows from the player's data whether the account is linked to Facebook. Questions asked
    /// before the data arrives are answered when it does.
    /// </summary>
    public class PlayFabLinkerFacebook : MonoBehaviour, IPlayFabLoginParticipantUser {
        public string linkedKey = "Lantelin_LinkerFacebook_linked";

        private bool? linked = null;
        private List<Action<bool>> waiting = new List<Action<bool>>();

        public void UserDataReceived(GetUserDataResult result) {
            UserDataRecord record;
            linked = result.Data.TryGetValue(linkedKey, out record) && record.Value == "true";
            var tmp = new List<Action<bool>>(waiting);
            waiting.Clear();
            foreach (var action in tmp) {
                action(linked.Value);
            }
        }

        public void IsFacebookLinked(Action<bool> answer) {
            if (linked.HasValue) {
                answer(linked.Value);
            } else {
                waiting.Add(answer);
            }
        }
    }
}
