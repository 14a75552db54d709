/*
 * Fills the in-memory stand-in client with a few settings documents, then prints what the typed
 * calls return for them.
 */
using Settings.Client.Abstractions;
using XSettings.Generated;

var client = new InMemorySettingsClient();
// Feature1 documents go in at version 2 and UserNotifications documents at version 1, the versions
// the typed calls ask for. No "default" document is stored, so any field a document omits keeps
// the model's own default.
client.Store("Feature1", 2, "dealer", "d1", """{"mode":"live","timeout":10,"isEnabled":true}""");
client.Store("Feature1", 2, "store", "s1", """{"mode":"sandbox"}""");
client.Store("UserNotifications", 1, "dealer", "d1", """{"isEnabled":true,"smsEnabled":true}""");
client.Store("UserNotifications", 1, "store", "s1", """{"emailEnabled":false}""");

Console.WriteLine(await client.GetFeature1SettingsByDealerAsync("d1"));
Console.WriteLine(await client.GetFeature1SettingsByStoreAsync("s1"));
Console.WriteLine(await client.GetUserNotificationsSettingsByDealerAsync("d1"));
Console.WriteLine(await client.GetUserNotificationsSettingsByStoreAsync("s1"));
Console.WriteLine($"Feature1 timeout for dealer d1: {await client.GetFeature1SettingsByDealerAsync("d1", s => s.Timeout)}");
// Nothing is stored for store s9, so the call gives null and the null-coalescing prints the word
// null instead.
Console.WriteLine($"Feature1 for unknown store s9: {(await client.GetFeature1SettingsByStoreAsync("s9"))?.ToString() ?? "null"}");
