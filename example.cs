#:project src
#:property LangVersion=latest
#:property PublishAot=false
using Microsoft.Owin.Infrastructure;
using Sitecore.Owin.Authentication.SameSite;
using System;

// Does the host's part: hands its cookie manager in and runs the processor.
var manager = new ChunkingCookieManager();
new FixCookieChunkSize(manager).Process(null);
Console.WriteLine(manager.ChunkSize);
