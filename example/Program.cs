/*
 * Sets the static user settings from four command-line arguments, prints the product, the user and
 * a local address built from them, then tries to lock the user and keeps the result until Enter is
 * pressed.
 */
using System;
using Melvaria;

if (args.Length < 4)
{
    Console.WriteLine("usage: dotnet run --project example -- <melvaria> <type> <packed-ip> <port>");
    return 1;
}
AppUser.Melvaria = args[0];
AppUser.MelvariaType = int.Parse(args[1]);
// The packed IP is an int with its low byte first, so 0x0100007F (16777343) gives 127.0.0.1.
AppUser.LocalIp = AppConfig.GetIpString(int.Parse(args[2]));
AppUser.LocalPort = int.Parse(args[3]);

Console.WriteLine("product " + AppConfig.ProductMelvaria + ", " + (AppConfig.IsServer ? "server" : "client") + ", " + AppConfig.Now);
Console.WriteLine("user " + AppUser.Melvaria + ", admin: " + AppUser.IsAdmin);
var address = new NetAddress { NetType = NetType.IsLocal, LocalIp = AppUser.LocalIp, LocalPort = AppUser.LocalPort, NetworkIp = AppUser.NetworkIp, NetworkPort = AppUser.NetworkPort };
Console.WriteLine("address " + address);
// 锁定当前用户，另一个实例已持有时得不到锁
Console.WriteLine(AppUser.LockUser(AppUser.Melvaria) ? "got the lock; press Enter to release it" : "the lock is held by another instance; press Enter to exit");
Console.ReadLine();
AppUser.UnLockUser();
return 0;
