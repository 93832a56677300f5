// Stand-in for the game's ad service: shows no ad, prints the one asked for.
using System;

public class Admanager
{
    public static Admanager instance = new();

    public void RequestBanner() => Console.WriteLine("banner ad");

    public void ShowInterstitialAd() => Console.WriteLine("interstitial ad");
}
