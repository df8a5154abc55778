/*
 * Checks the helper libraries on their own, without loading a scene: a text resource split into
 * lines, a value holder that notifies on change, and the count-down, count-up and transform-reset
 * helpers of the timer library. Tests that create game objects call Game.Fresh first so the
 * objects start in a new player.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityPlayer;
using ValviLix.UnityTimers;
using Xunit;

public class LibraryTests
{
    [Fact]
    public void TextLoadPreviewSplitsATextResourceOnLineFeedsOnly()
    {
        string[] lines = null;
        TextLoadPreview.Load(ref lines, "Texts/lines");
        // The split is on '\n' alone, so a Windows line ending leaves '\r' at the end of the
        // second line.
        Assert.Equal(new[] { "first line", "second line\r", "third line" }, lines);
    }

    [Fact]
    public void NotificationObjectRaisesItsActionOnlyWhenTheValueChanges()
    {
        List<string> seen = new List<string>();
        NotificationObject<string> notification = new NotificationObject<string>();
        notification.action += seen.Add;
        notification.Value = "a";
        // Assigning an equal value raises nothing. After Dispose the action no longer fires,
        // though the value is still stored.
        notification.Value = "a";
        notification.Value = "b";
        notification.Dispose();
        notification.Value = "c";
        Assert.Equal(new[] { "a", "b" }, seen);
        Assert.Equal("c", notification.Value);
    }

    [Fact]
    public void TimerCountsDownInStepsThenFinishesAndHidesItsObject()
    {
        Game.Fresh();
        List<float> left = new List<float>();
        int finished = 0;
        Timer timer = new Timer();
        timer.Elapsed += left.Add;
        timer.Finished += () => finished++;
        Transform parent = new GameObject("parent").transform;
        // 2.5 seconds in steps of 1: Elapsed gets 2.5 at once, then 1.5 and 0.5 in the first two
        // seconds.
        timer.Start(2.5f, 1f, parent);
        // The timer makes its own object named Timer under the given parent.
        GameObject timerObject = Game.Find("Timer");
        Assert.Same(parent, timerObject.transform.parent);
        Player.Run(2);
        Assert.Equal(new[] { 2.5f, 1.5f, 0.5f }, left);
        Assert.Equal(0, finished);
        // The last step reports 0, fires Finished once and hides the timer's object.
        Player.Run(1);
        Assert.Equal(new[] { 2.5f, 1.5f, 0.5f, 0f }, left);
        Assert.Equal(1, finished);
        Assert.False(timerObject.activeSelf);
    }

    [Fact]
    public void MonoBehaviourTimerCountsUpUntilStoppedWithoutFinishing()
    {
        Game.Fresh();
        MonoBehaviourTimer timer = new GameObject("up").AddComponent<MonoBehaviourTimer>();
        List<float> spent = new List<float>();
        bool finished = false;
        timer.Elapsed += spent.Add;
        timer.Finished += () => finished = true;
        timer.StartTimer();
        Player.Run(1);
        // The count after one second is about 1 second, and Elapsed last reported that same value.
        Assert.Equal(1f, timer.TimeSpent, 2);
        Assert.Equal(timer.TimeSpent, spent[spent.Count - 1]);
        // Stopping resets the count to 0 and hides the object without ever raising Finished.
        timer.StopTimer();
        Player.Run(1);
        Assert.Equal(0f, timer.TimeSpent);
        Assert.False(finished);
        Assert.False(timer.gameObject.activeSelf);
    }

    [Fact]
    public void TimersHelperResetsLocalAndGlobalPlacement()
    {
        Game.Fresh();
        Transform parent = new GameObject("parent").transform;
        parent.position = new Vector3(1f, 2f, 3f);
        Transform child = new GameObject("child").transform;
        child.SetParent(parent);
        child.localPosition = new Vector3(5f, 5f, 5f);
        child.localScale = new Vector3(2f, 2f, 2f);
        // ResetLocal zeroes the local position and sets the scale to one, so the child sits on the
        // parent at (1, 2, 3).
        child.ResetLocal();
        Assert.Equal(new Vector3(1f, 2f, 3f), child.position);
        Assert.Equal(Vector3.one, child.localScale);
        // ResetGlobal puts the child at the world origin, which is (−1, −2, −3) from the parent.
        child.ResetGlobal();
        Assert.Equal(Vector3.zero, child.position);
        Assert.Equal(new Vector3(-1f, -2f, -3f), child.localPosition);
    }
}
