/*
 * Reports whether a string looks like JSON by its first character alone, '{' or '[', without
 * parsing it; null or any other start gives false.
 */
using System;

namespace EvleZo.utils
{
    public static class JsonUtils
    {
        public static Boolean isJsonString(String param)
        {
            try
            {
                if (param.StartsWith("{"))
                {
                    return true;
                }else if (param.StartsWith("[")){
                    return true;
                }
            }
            catch
            {
                //Ignore
            }
            return false;
        }
    }
}
