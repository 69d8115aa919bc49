/*
 * Specializes the simple loader for RenderTexture assets and adds nothing of its own.
 */
using UnityEngine;

namespace com.bribevex.Common
{
    public class RRenderTextureLoader : RSimpleResourceLoader<RRenderTextureLoader, RenderTexture>
    {
    }
}
