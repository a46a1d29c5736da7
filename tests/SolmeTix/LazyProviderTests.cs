/*
 * Tests a LazyObjectProvider through an in-memory subclass that is registered in Composition as
 * the ILazyObjectProvider. The tests check that updates notify subscribers of one id and
 * subscribers of all ids. They also check that a LazyObjectModel's tracking callback follows SetId
 * and stops once its owner's unbind actions run.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using SolmeTix;
using SolmeTix.LazyProvider;
using Xunit;

namespace Garviza.Tests
{
    public class LazyProviderTests
    {
        public class Item
        {
            public string Name { get; set; }
        }

        /// <summary>
        /// Restore and find return null, no ids are reported as stored, and both update hooks do
        /// nothing, so this provider persists nothing of its own.
        /// </summary>
        class MemoryProvider : LazyObjectProvider
        {
            protected override T RestoreObject<T>(object id, string typeName) => null;

            protected override void OnObjectUpdated<T>(object id, T obj)
            {
            }

            protected override void OnObjectsUpdated<T>(params KeyValuePair<object, T>[] objects)
            {
            }

            protected override T FindObject<T>(string typeName, Expression<Func<T, bool>> predicate) => null;

            protected override object[] StoredIds(string typeName) => new object[0];
        }

        class ProviderModule : Module
        {
            readonly ILazyObjectProvider _provider;

            public ProviderModule(ILazyObjectProvider provider)
            {
                _provider = provider;
            }

            public override void RegisterServices(ICompositionBatch batch)
            {
                batch.Register(() => _provider);
            }
        }

        /// <summary>
        /// RunOnUIThread runs the action at once on the calling thread. RunWhenUnbind adds each
        /// action to one multicast delegate, and Unbind invokes it. Unbind does nothing when no
        /// action was registered, because of the null check.
        /// </summary>
        class Owner : IFrameController
        {
            Action _unbindActions;

            public void RunOnUIThread(Action action) => action();

            public void RunWhenUnbind(Action action) => _unbindActions += action;

            public void Unbind() => _unbindActions?.Invoke();
        }

        readonly MemoryProvider _provider = new MemoryProvider();

        /// <summary>
        /// xUnit builds a new instance for each test, so this registration runs before every test
        /// with that test's fresh provider.
        /// </summary>
        public LazyProviderTests()
        {
            Composition.RegisterModules(new ProviderModule(_provider));
        }

        [Fact]
        public void UpdateReachesSubscribersOfItsIdAndOfAllUpdates()
        {
            var byId = new List<string>();
            var all = new List<string>();
            _provider.SubscribeOnUpdates<Item>("1", (id, item) => byId.Add(item.Name));
            _provider.SubscribeOnAllUpdates<Item>((id, item) => all.Add(item.Name));

            _provider.Update("1", new Item { Name = "a" });
            _provider.Update(new KeyValuePair<object, Item>("2", new Item { Name = "b" }));
            // Only an existing object is changed. Id 1 was stored above, so the callback renames
            // it to c, and both subscriber lists are expected to receive c.
            _provider.UpdateIfExist<Item>("1", x => x.Name = "c");

            // The update for id 2 is expected to reach only the all-updates subscriber, so b
            // appears in the second list alone.
            Assert.Equal(new[] { "a", "c" }, byId);
            Assert.Equal(new[] { "a", "b", "c" }, all);
            Assert.Equal("c", _provider.GetObject<Item>("1").Name);
        }

        [Fact]
        public void TrackingFollowsSetId()
        {
            var seen = new List<string>();
            var model = new LazyObjectModel<Item>();
            // The expected leading null means the callback fires as soon as tracking starts,
            // before the model has an id.
            model.TrackLazyObject(new Owner(), x => seen.Add(x?.Name));

            _provider.Update("7", new Item { Name = "a" });
            // Setting the id is expected to report the value already stored under 7, which is a.
            model.SetId("7");
            _provider.Update("7", new Item { Name = "b" });

            Assert.Equal(new string[] { null, "a", "b" }, seen);
        }

        [Fact]
        public void TrackingEndsWhenOwnerUnbinds()
        {
            var seen = new List<string>();
            var owner = new Owner();
            _provider.Update("5", new Item { Name = "a" });
            var model = new LazyObjectModel<Item>("5");
            // The model was created with id 5, which already holds a, so tracking is expected to
            // report a at once.
            model.TrackLazyObject(owner, x => seen.Add(x.Name));

            _provider.Update("5", new Item { Name = "b" });
            owner.Unbind();
            // Unbind ran the owner's collected actions, so this update must not reach the
            // callback.
            _provider.Update("5", new Item { Name = "c" });

            Assert.Equal(new[] { "a", "b" }, seen);
        }
    }
}
