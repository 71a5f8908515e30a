/*
 * Prints each matching entry, taking the connection string from the first argument and optional
 * key and content patterns from the next two.
 */
#:project ../src
using Jalvavik.Api.Persistance;
using Jalvavik.Api.Persistance.Model;
using Jalvavik.Api.Persistance.MySqlDriver.Dependency;

var options = new ApiPersistanceLayerOptions();
options.UseMySqlDriver(args[0]);
var filter = new ApiPersistanceLayerGetEntryFilter { KeyLike = args.ElementAtOrDefault(1), ContentLike = args.ElementAtOrDefault(2) };
foreach (var (key, content) in options.Driver!.GetEntries(filter))
    Console.WriteLine($"{key}: {content}");
