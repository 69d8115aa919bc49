/*
 * Texture2D loader whose behaviour comes entirely from the generic RSimpleResourceLoader base.
 */
using UnityEngine;

namespace com.bribevex.Common
{
    public class RTexture2DLoader : RSimpleResourceLoader<RTexture2DLoader, Texture2D>
    {
    }
}
