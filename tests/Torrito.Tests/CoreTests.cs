/*
 * Checks core helpers on their own. An event type calls each subscriber with every payload until
 * its token is unsubscribed. A BlockingObservableCollection raises one typed notification per
 * change and can be modified while it is walked. Hex, bit and little-endian byte conversions, the
 * parsing of <object .../> placeholders out of localized text, and relay commands that consult
 * their predicate and pass on their parameter are checked too.
 */
using System;
using System.Collections.Generic;
using Torrito.Core.BlockingObservableCollection;
using Torrito.Core.Events;
using Torrito.Core.Events.Subscriptions;
using Torrito.Core.Extensions;
using Torrito.Core.ObjectModel;
using Xunit;

namespace Torrito.Tests
{
    public class CoreTests
    {
        /// <summary>
        /// Subscribe wraps a string action in a subscription whose callback casts the payload back,
        /// and Publish hands the text to the base, which calls each subscription's callback.
        /// </summary>
        private class TextEvent : EventBase
        {
            private class Subscription : IEventSubscription
            {
                public Action<object> Callback;
                public SubscriptionToken SubscriptionToken { get; set; }
                public Action<object> GetSubscriptionCallback() => Callback;
            }

            /// <summary>
            /// The returned token is what Contains and Unsubscribe take later.
            /// </summary>
            public SubscriptionToken Subscribe(Action<string> action) => InternalSubscribe(new Subscription { Callback = o => action((string)o) });
            public void Publish(string text) => InternalPublish(text);
        }

        [Fact]
        public void EventReachesSubscribersUntilTheyUnsubscribe()
        {
            var ev = new TextEvent();
            var first = new List<string>();
            var second = new List<string>();
            var token = ev.Subscribe(first.Add);
            ev.Subscribe(second.Add);

            ev.Publish("a");
            Assert.True(ev.Contains(token));
            ev.Unsubscribe(token);
            ev.Publish("b");

            Assert.False(ev.Contains(token));
            Assert.Equal(new[] { "a" }, first);
            Assert.Equal(new[] { "a", "b" }, second);
        }

        [Fact]
        public void BlockingCollectionReportsEachChangeWithItsIndices()
        {
            var collection = new BlockingObservableCollection<string>(new[] { "a", "b" });
            var events = new List<NotifyObservableCollectionChangedEventArgs<string>>();
            collection.CollectionChanged += (s, e) => events.Add(e);

            collection.Add("c");
            collection.Move(2, 0);
            collection.Remove("a");
            // Removing an item that is not present raises nothing, so six calls give five
            // notifications.
            collection.Remove("missing");
            collection.MoveAll(new Dictionary<int, int> { { 0, 1 }, { 1, 0 } });
            collection.Clear();

            Assert.Equal(new[] { NotifyObservableCollectionChangedAction.Add, NotifyObservableCollectionChangedAction.Move,
                NotifyObservableCollectionChangedAction.Remove, NotifyObservableCollectionChangedAction.MoveAll,
                NotifyObservableCollectionChangedAction.Reset }, events.ConvertAll(e => e.Action));
            // Add puts "c" at index 2 of [a, b]. Move 2 to 0 gives [c, a, b], with new index 0 and
            // old index 2. Removing "a" then reports it at index 1.
            Assert.Equal(("c", 2), (events[0].ChangedItem, events[0].Index));
            Assert.Equal((0, 2), (events[1].NewStartingIndex, events[1].OldStartingIndex));
            Assert.Equal(("a", 1), (events[2].ChangedItem, events[2].Index));
            Assert.Empty(collection);

            // A change while the items are walked (as from another thread) leaves the walk intact.
            var walked = new BlockingObservableCollection<string>(new[] { "a", "b" });
            // Removing items inside the foreach neither throws nor skips "b": both items are still
            // visited and removed.
            foreach (var item in walked)
                walked.Remove(item);
            Assert.Empty(walked);
        }

        [Fact]
        public void HexAndBitStringsConvert()
        {
            // Each hex pair becomes a byte. Eight bits become two lower-case hex digits.
            // GetBits(1, 3) reads "011" from "10110", which is 3. GetU16 reads little-endian
            // unless its flag asks for the other order. FE FF FF FF is -2 as a signed 32-bit
            // value. A read past the end of the array returns null.
            Assert.Equal(new byte[] { 0xFF, 0x98, 0x3C, 0xE0 }, "FF983CE0".HexStringToByteArray());
            Assert.Equal("0a", "00001010".BitStringToHex());
            Assert.Equal(3, "10110".GetBits(1, 3));
            Assert.Equal((ushort)0x1234, new byte[] { 0x34, 0x12 }.GetU16(0));
            Assert.Equal((ushort)0x3412, new byte[] { 0x34, 0x12 }.GetU16(0, true));
            Assert.Equal(-2, new byte[] { 0xFE, 0xFF, 0xFF, 0xFF }.GetS32(0));
            Assert.Null(new byte[] { 0x01 }.GetU16(0));
        }

        [Fact]
        public void ObjectPlaceholdersAreReadFromLocalizedText()
        {
            var text = "Press <object HexCode=\"E119\" Name='start' /> then <object HexCode=\"zz\" /> <object HexCode='41' Type=\"icon\"/>";

            var placeholders = text.GetObjectPlaceholdersFromLocalizedString();

            // The tag with "zz" is not valid hex and is skipped, leaving two. The first tag starts
            // after "Press ", at index 6. Attribute values may use single or double quotes.
            Assert.Equal(2, placeholders.Count);
            Assert.Equal(("\uE119", "start", 6), (placeholders[0].UnicodeString, placeholders[0].Name, placeholders[0].Index));
            Assert.Equal("<object HexCode=\"E119\" Name='start' />".Length, placeholders[0].Length);
            Assert.Equal(("A", "icon"), (placeholders[1].UnicodeString, placeholders[1].Type));
            // A code beyond one character skips only its own tag.
            Assert.Equal("A", Assert.Single("<object HexCode=\"1F600\" /> <object HexCode='41' />".GetObjectPlaceholdersFromLocalizedString()).UnicodeString);
        }

        [Fact]
        public void RelayCommandsAskCanExecuteAndPassTheirParameter()
        {
            object received = null;
            var command = new RelayCommand(p => received = p, p => p != null);
            var typed = new RelayCommand<int>(v => received = v * 2, v => v > 0);

            // Null fails the untyped command's predicate. The typed command receives the object
            // parameter as an int, so 0 fails its predicate and Execute with 4 stores 8.
            Assert.False(command.CanExecute(null));
            command.Execute("x");
            Assert.Equal("x", received);
            Assert.False(typed.CanExecute((object)0));
            Assert.True(typed.CanExecute(3));
            typed.Execute((object)4);
            Assert.Equal(8, received);
        }
    }
}
