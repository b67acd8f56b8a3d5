using Xunit;

// The app, its container and Xamarin.Forms' platform are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
