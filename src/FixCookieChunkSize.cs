/*
 * Lowers the injected cookie manager's ChunkSize to at most 4040 through reflection, and leaves
 * managers without a public ChunkSize property alone.
 */
using Microsoft.Owin.Infrastructure;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

namespace Sitecore.Owin.Authentication.SameSite
{
  public class FixCookieChunkSize
  {
    private readonly ICookieManager _cookieManager;

    public FixCookieChunkSize(ICookieManager cookieManager)
    {
      _cookieManager = cookieManager ?? throw new ArgumentNullException(nameof(cookieManager));
    }

    public void Process(object args)
    {
      var chunkSizeProperty = _cookieManager.GetType().GetProperty("ChunkSize");

      if (chunkSizeProperty == null)
      {
        return;
      }

      // For example, 3000 is kept, while 4096 or a value that is not an int falls through and is
      // set to 4040.
      if (chunkSizeProperty.GetValue(_cookieManager) is int value && value <= 4040)
      {
        return;
      }

      chunkSizeProperty.SetValue(_cookieManager, 4040);
    }
  }
}
