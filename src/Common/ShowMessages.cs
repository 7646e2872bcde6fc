/*
 * Performs the same resource lookup as Messages but returns the bare text with no key prefix, for
 * labels and button captions. It keeps its own ResourceManager, so it needs its own init call.
 */
using System.Resources;

namespace FWOperator.Common
{
    internal static class ShowMessages
    {
        private static ResourceManager manager;

        /// <summary>
        /// メッセージを取り出すモジュールの初期化を行う
        /// Messageにアクセスする最初の段階で必ず初期化を行うこと
        /// </summary>
        public static void init(ResourceManager resourceManager)
        {
            manager = resourceManager;
        }

        public static string get(string key, params string[] args)
        {
            if (manager == null)
            {
                throw new System.NullReferenceException("ResourceManager is not initialized.");
            }

            // An unknown key gives null. That null is returned as-is when there are no arguments,
            // and string.Format throws ArgumentNullException when there are.
            string message = manager.GetString(key);
            if (args.Length > 0)
            {
                message = string.Format(message, args);
            }

            return message;
        }
    }
}
