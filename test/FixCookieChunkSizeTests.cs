/*
 * Checks that running FixCookieChunkSize.Process lowers a cookie manager's ChunkSize to at most
 * 4040, fills in 4040 when it is unset, and rejects a null manager.
 */
using Microsoft.Owin.Infrastructure;
using Sitecore.Owin.Authentication.SameSite;
using System;
using Xunit;

public class FixCookieChunkSizeTests
{
  [Theory]
  [InlineData(4090, 4040)]
  [InlineData(4000, 4000)]
  [InlineData(null, 4040)]
  public void CapsChunkSize(int? before, int after)
  {
    // For example, 4090 drops to 4040, while 4000 is already under the cap and stays.
    var manager = new ChunkingCookieManager { ChunkSize = before };
    new FixCookieChunkSize(manager).Process(null);
    Assert.Equal(after, manager.ChunkSize);
  }

  [Fact]
  public void NullManagerThrows() =>
    Assert.Throws<ArgumentNullException>(() => new FixCookieChunkSize(null));
}
