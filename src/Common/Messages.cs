/*
 * Looks up message text in a ResourceManager set by init. Each result is prefixed with its key in
 * angle brackets and has its placeholders filled from the arguments. init must be called before
 * the first get, otherwise get throws.
 */
using System;
using System.Resources;

namespace FWOperator.Common
{
    /// <summary>
    /// メッセージを取り出すモジュール
    /// </summary>
    public static class Messages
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

        /// <summary>
        /// 指定したメッセージの取得する
        /// </summary>
        /// <param name="key">メッセージキー</param>
        /// <param name="args">メッセージのフォーマットに与える可変長引数</param>
        /// <returns>フォーマットされた文字列</returns>
        public static string get(string key, params string[] args)
        {
            if (manager == null)
            {
                throw new NullReferenceException("ResourceManager is not initialized.");
            }

            // Key "K" with resource text "Error {0}" and argument "x" gives "<K> Error x". For an
            // unknown key GetString returns null, and the concatenation leaves just "<K> ".
            string message = "<" + key + "> " + manager.GetString(key);
            // With no arguments, formatting is skipped, so braces in the text pass through
            // unchanged.
            if (args.Length > 0)
            {
                message = String.Format(message, args);
            }

            return message;
        }
    }
}
