/*
 * Looks up a text in ZombieResource for ZombieResource.Culture, and throws KeyNotFoundException
 * naming the key when none exists instead of returning null.
 */
using System.Collections.Generic;
using BizTalkZombieManagement.Resources;

namespace BizTalkZombieManagement.Business
{
    public static class ResourceLogic
    {
        public static string GetString(string key)
        {
            string text = ZombieResource.ResourceManager.GetString(key, ZombieResource.Culture);
            if (text == null)
            {
                throw new KeyNotFoundException(string.Format(ZombieResource.Error_ResourceKeyNotFound, key));
            }
            return text;
        }
    }
}
