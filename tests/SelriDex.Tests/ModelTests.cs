using SelriDex.Vision;

namespace SelriDex.Tests;

/// <summary>The decoding and NMS rules that detection rests on, run through the real models' code.</summary>
public class ModelTests
{
    public ModelTests()
    {
        Pictures.Models();
        Engines.Bind("cpu");
    }

    [Fact]
    public void PersonBoxAndKeypointsMapBackThroughTheLetterbox()
    {
        using var pose = new PoseModel("cpu");
        // A wide frame is letterboxed into the square input: the red block in its second column,
        // lower half, must come back at that place of the frame, not of the padded square.
        var people = pose.Detect(Pictures.Scene(256, 128, (1, 2, Pictures.Red), (1, 3, Pictures.Red)), 0.35f);
        var p = Assert.Single(people);
        Assert.InRange(p.Box.Cx, 0.36f, 0.39f);
        Assert.InRange(p.Points[11].Y, 0.72f, 0.78f);
        Assert.InRange(p.Box.Y2, 0.99f, 1f);          // the box runs into the padding and is clamped
        Assert.Equal(17, p.Points.Length);
        Assert.True(Scene.IsSeated(p, 256, 128));
        Assert.True(p.Points[9].X < p.Points[10].X && p.Points[9].Conf > 0.9f);
    }

    [Fact]
    public void NmsKeepsTheSurerOfTwoOverlappingPeopleAndBothOfTwoApart()
    {
        using var pose = new PoseModel("cpu");
        var dim = ((byte)0, (byte)0, (byte)200);
        // Neighbouring cells overlap with IoU 0.5, over the 0.45 threshold.
        var near = pose.Detect(Pictures.Scene(128, 128, (1, 1, dim), (2, 1, Pictures.Red)), 0.35f);
        var kept = Assert.Single(near);
        Assert.True(kept.Conf > 0.9f && kept.Box.Cx > 0.5f);
        // Two cells apart they overlap little: two people.
        Assert.Equal(2, pose.Detect(Pictures.Scene(128, 128, (0, 1, dim), (2, 1, Pictures.Red)), 0.35f).Count);
        // Below the confidence floor nothing is kept.
        Assert.Empty(pose.Detect(Pictures.Scene(128, 128, (1, 1, ((byte)0, (byte)0, (byte)100))), 0.5f));
    }

    [Fact]
    public void ObjectsTakeTheirBestClassAndNmsKeepsOverlapsOfOtherClasses()
    {
        using var objects = new ObjectModel("cpu");
        var things = objects.Detect(Pictures.Scene(128, 128, (1, 1, Pictures.Green), (2, 1, Pictures.Blue), (1, 3, Pictures.Green), (2, 3, Pictures.Green)), 0.3f);
        // The cup and the backpack side by side overlap as much as the two cups below them, but
        // only boxes of one class suppress each other.
        Assert.Equal(["backpack", "cup", "cup"], things.Select(t => t.Name).Order());
        Assert.All(things.Where(t => t.Name == "cup"), t => Assert.True(ObjectModel.IsDish(t.Class) && !ObjectModel.IsBelonging(t.Class)));
        Assert.True(ObjectModel.IsBelonging(things.Single(t => t.Name == "backpack").Class));
    }
}
