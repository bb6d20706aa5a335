using UnityEngine;
using Varwin.Public;
using Varwin.Types.Bloklya_4229111d94404a108424ab1b5717a00d;
using Xunit;

public class WrappingTests
{
    [Fact]
    public void BloklyaWrapperFindsTheObjectAndItsTweaker()
    {
        var gameObject = new GameObject("43 Bloklya");
        var descriptor = gameObject.AddComponent<VarwinObjectDescriptor>();
        var bloklya = gameObject.AddComponent<Bloklya>();
        gameObject.SetActive(false);
        var tweaker = gameObject.AddComponent<CenterOfMassTweaker>();
        descriptor.Components.Add(new ComponentReference { Name = "CenterOfMassTweaker_0", Component = tweaker });

        var wrapper = new BloklyaWrapper(gameObject);

        Assert.Same(descriptor, wrapper.VarwinObjectDescriptor);
        Assert.Same(bloklya, wrapper.Bloklya_0);
        Assert.Same(tweaker, wrapper.CenterOfMassTweaker_0);
    }
}
