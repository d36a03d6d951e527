/*
 * Collects restriction messages per key into a dictionary and then decides whether they stay in
 * force. A repeated key gets one delimiter-joined string without repeated messages. All three
 * AddToResultList overloads end in the key/message form, so the merge rule lives in one place.
 * GetAdminDialogResultRestrictions shows a non-empty collection to an administrator in a
 * RestrictionsResultForm. If the dialog returns Ignore, the collection is emptied; otherwise it is
 * returned as it was.
 */
using EVBERA.VaultCommon.Forms;
using Autodesk.Connectivity.WebServices;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EVBERA.VaultCommon
{
    public class Restrictions
    {
        public static void AddToResultList(ref Dictionary<string, string> resultList, string key, string msg, string delimiter = "; ")
        {
            if (resultList.ContainsKey(key))
            {
                // Wrapping both the stored text and the new message in delimiters matches whole
                // entries only. With "; ", stored "A; AB" and msg "B" are compared as "; A; AB; "
                // against "; B; ", which does not match, so "B" is appended. The msg "AB" does
                // match and is skipped.
                if (!(delimiter + resultList[key] + delimiter).Contains(delimiter + msg + delimiter))
                {
                    resultList[key] = resultList[key] + delimiter + msg;
                }
            }
            else
            {
                resultList.Add(key, msg);
            }

        }

        public static void AddToResultList(ref Dictionary<string, string> resultList, KeyValuePair<string, string> kvp, string delimiter = "; ")
        {
            AddToResultList(ref resultList, kvp.Key, kvp.Value, delimiter);
        }

        public static void AddToResultList(ref Dictionary<string, string> resultList, Dictionary<string, string> listToAdd, string delimiter = "; ")
        {
            foreach (KeyValuePair<string, string> kvp in listToAdd)
            {
                AddToResultList(ref resultList, kvp.Key, kvp.Value, delimiter);
            }
        }

        /*
         * Vrací výslednou kolekci restrikcí */
        public static Dictionary<string, string> GetAdminDialogResultRestrictions(Dictionary<string, string> restrList, bool userIsAdmin = false, string caption = null, string description = null, Form parentForm = null)
        {
            // A Count is never below zero, so only a null input is replaced, here by a new empty
            // dictionary.
            if (restrList == null || restrList.Count < 0)
            {
                restrList = new Dictionary<string, string>();
            }

            // For non-administrators, or when nothing is restricted, no dialog is shown and the
            // collection is returned as passed in.
            if (userIsAdmin && restrList.Any())
            {
                if (string.IsNullOrWhiteSpace(caption))
                {
                    caption = Properties.Resources.AdministratorWarning;
                }
                if (string.IsNullOrWhiteSpace(description))
                {
                    description = Properties.Resources.Restrictions_NonAdminUserWouldNotBeAllowedToFinishTheOperation;
                }

                using (RestrictionsResultForm fm = new RestrictionsResultForm(caption, description, restrList))
                {
                    if (parentForm == null)
                    {
                        // Ignore clears the caller's own dictionary instance, since the same
                        // object is returned rather than a copy.
                        if (fm.ShowDialog() == DialogResult.Ignore)
                        {
                            restrList.Clear();
                        }
                    }
                    else
                    {
                        if (fm.ShowDialog(parentForm) == DialogResult.Ignore)
                        {
                            restrList.Clear();
                        }
                    }
                }
            }

            return restrList;
        }

        /// <summary>
        /// The error flag set to true makes every call a compile error, and the body does nothing.
        /// </summary>
        [System.Obsolete("Použij GetAdminDialogResultRestrictions a restrikce vytvoř přímo v assembly pluginu", true)]
        public static void AddRestrictions(WebServiceCommandEventArgs e, Dictionary<string, string> restrList, bool userIsAdmin = false, string caption = null, string description = null)
        {

        }
    }
}
