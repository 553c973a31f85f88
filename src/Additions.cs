/*
 * Constants naming the managed package, the archive path inside the repository, and the source and
 * versions of the card view library.
 */
using System;

internal static class __Consts {
    public const string PackageName = "Xamarin.Android.Support.v7.CardView";
    public const string AarPath = "m2repository/com/android/support/cardview-v7/23.4.0/cardview-v7-23.4.0.aar";
}

internal static class __SupportConsts {
    public const string Url     = "https://dl-ssl.google.com/android/repository/android_m2repository_r32.zip";
    public const string Version = "23.4.0.0";
    public const string AarVersion = "23.4.0";
}
