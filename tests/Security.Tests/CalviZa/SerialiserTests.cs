/*
 * Serialises attribute-marked test classes and reads them back, checking primitives, an enum,
 * nested objects, collections, Unity vectors and colours, derived types under base and object
 * fields, shared references, cycles and a renamed member. Each test builds a fresh serialiser
 * through NewSerialiser, so all use one config. RoundTrip writes into a five-byte array passed by
 * ref, so the serialiser can hand back a larger one, and it reads back only the written prefix.
 * The last two tests check the array rules on their own: a big enough array is kept, and one under
 * five bytes is refused.
 */
using System;
using System.Collections.Generic;
using CalviZa;
using UnityEngine;
using Xunit;

namespace Security.Tests.CalviZaSerialiser
{
    public enum Mood { Calm, Busy = 5 }

    /// <summary>
    /// Dog extends Animal with a marked member of its own; the tests store a Dog under Animal and
    /// object fields and expect a Dog, with both members, back.
    /// </summary>
    [SerialisedObject]
    public class Animal { [SerialisedProperty] public string Name; }

    [SerialisedObject]
    public class Dog : Animal { [SerialisedProperty] public int Legs; }

    [SerialisedObject]
    public class Inner { [SerialisedProperty] public int Value; }

    /// <summary>
    /// One member of each kind the serialiser is tested on; First and Second get the same Inner so
    /// that sharing can be checked.
    /// </summary>
    [SerialisedObject]
    public class Graph
    {
        [SerialisedProperty] public int Count;
        [SerialisedProperty] public float Ratio;
        [SerialisedProperty] public string Title;
        [SerialisedProperty] public Mood Mood;
        [SerialisedProperty] public Inner Nested;
        [SerialisedProperty] public List<int> Numbers;
        [SerialisedProperty] public Dictionary<string, int> Scores;
        [SerialisedProperty] public string[] Tags;
        [SerialisedProperty] public Vector3 Position;
        [SerialisedProperty] public Color Tint;
        [SerialisedProperty] public Animal Pet;
        [SerialisedProperty] public object Anything;
        [SerialisedProperty] public Inner First;
        [SerialisedProperty] public Inner Second;
    }

    /// <summary>
    /// Next has the node's own type, so two nodes can point at each other.
    /// </summary>
    [SerialisedObject]
    public class Node { [SerialisedProperty] public string Name; [SerialisedProperty] public Node Next; }

    [SerialisedObject]
    public class Ring { [SerialisedProperty] public Node Start; }

    /// <summary>
    /// ShapeBefore is written and ShapeAfter is read from the same bytes: Width names Size as its
    /// former name, and Dropped has no member to land in.
    /// </summary>
    [SerialisedObject]
    public class ShapeBefore { [SerialisedProperty] public int Size; [SerialisedProperty] public string Dropped; }

    [SerialisedObject]
    public class ShapeAfter
    {
        [SerialisedProperty, FormerlySerialisedAs(Name = "Size")]
        public int Width;
    }

    public class SerialiserTests
    {
        private static Serialiser NewSerialiser() => new Serialiser(new SerialisationConfig
        {
            FormatterResolverType = typeof(global::CalviZa.Resolvers.StandardResolver),
            SerialiseAttributes = new[] { typeof(SerialisedPropertyAttribute) },
            VersionAllClasses = true,
            VersionForAllUnspecifiedVersionClasses = 2,
        });

        /// <summary>
        /// TIn and T can differ so the read type need not be the written one, as the rename test
        /// needs; T is a class because the copy starts as null and goes by ref.
        /// </summary>
        private static T RoundTrip<TIn, T>(TIn instance) where T : class
        {
            var serialiser = NewSerialiser();
            // Five bytes is the least the serialiser takes, as the last test shows; if more is
            // written, the serialiser must return a larger array through ref, or the slice below
            // would run past its end.
            var bytes = new byte[5];
            serialiser.Serialise(instance, ref bytes, out var written);
            Assert.True(written > 0);
            T copy = null;
            // Only the written prefix is read, as a copy made by the range; a failed result fails
            // the test with its own text as the message.
            var result = serialiser.Deserialise(ref copy, bytes[..written]);
            Assert.False(result.Failed, result.ToString());
            return copy;
        }

        [Fact]
        public void ObjectGraphRoundTripsThroughBytes()
        {
            var shared = new Inner { Value = 7 };
            var graph = new Graph
            {
                Count = 42, Ratio = 0.25f, Title = "campus", Mood = Mood.Busy,
                Nested = new Inner { Value = -3 },
                Numbers = new List<int> { 1, 2, 3 },
                Scores = new Dictionary<string, int> { { "a", 1 }, { "b", 2 } },
                Tags = new[] { "x", null, "z" },
                Position = new Vector3(1f, 2f, 3f),
                Tint = new Color(0.1f, 0.2f, 0.3f, 0.4f),
                Pet = new Dog { Name = "Rex", Legs = 4 },
                Anything = new Animal { Name = "Cat" },
                First = shared, Second = shared,
            };

            var copy = RoundTrip<Graph, Graph>(graph);

            Assert.Equal(42, copy.Count);
            Assert.Equal(0.25f, copy.Ratio);
            Assert.Equal("campus", copy.Title);
            Assert.Equal(Mood.Busy, copy.Mood);
            Assert.Equal(-3, copy.Nested.Value);
            Assert.Equal(new[] { 1, 2, 3 }, copy.Numbers);
            Assert.Equal(graph.Scores, copy.Scores);
            // The null in the middle must come back as null, without shifting or dropping the last
            // tag.
            Assert.Equal(new[] { "x", null, "z" }, copy.Tags);
            Assert.Equal((1f, 2f, 3f), (copy.Position.x, copy.Position.y, copy.Position.z));
            Assert.Equal((0.1f, 0.2f, 0.3f, 0.4f), (copy.Tint.r, copy.Tint.g, copy.Tint.b, copy.Tint.a));
            var dog = Assert.IsType<Dog>(copy.Pet);
            Assert.Equal(("Rex", 4), (dog.Name, dog.Legs));
            Assert.Equal("Cat", Assert.IsType<Animal>(copy.Anything).Name);
            Assert.Equal(7, copy.First.Value);
            // First and Second held one Inner, so the copy must hold one instance twice, not two
            // equal ones.
            Assert.Same(copy.First, copy.Second);
        }

        [Fact]
        public void SharedReferencesAndCyclesComeBackAsOneInstance()
        {
            var a = new Node { Name = "a" };
            var b = new Node { Name = "b", Next = a };
            // This closes the cycle a to b to a.
            a.Next = b;

            var copy = RoundTrip<Ring, Ring>(new Ring { Start = a });

            Assert.Equal("a", copy.Start.Name);
            Assert.Equal("b", copy.Start.Next.Name);
            // Following Next twice from the copy's start must lead back to that very instance, so
            // the cycle was rebuilt and not unrolled.
            Assert.Same(copy.Start, copy.Start.Next.Next);
        }

        [Fact]
        public void DerivedTypesKeepTheirTypeUnderBaseAndObjectStorage()
        {
            // The static type is Animal, or object below, while the instance is a Dog, so only the
            // serialised data can tell the reader it is a Dog.
            var asBase = RoundTrip<Animal, Animal>(new Dog { Name = "Rex", Legs = 3 });
            Assert.Equal(3, Assert.IsType<Dog>(asBase).Legs);

            var asObject = RoundTrip<object, object>(new Dog { Name = "Fido", Legs = 4 });
            Assert.Equal("Fido", Assert.IsType<Dog>(asObject).Name);
        }

        [Fact]
        public void RenamedMemberLoadsFromFormerNameAndUnknownMembersAreSkipped()
        {
            var copy = RoundTrip<ShapeBefore, ShapeAfter>(new ShapeBefore { Size = 12, Dropped = "gone" });

            // The 12 in Size reaches Width by its former name, and the deserialise in RoundTrip
            // did not fail on Dropped, which ShapeAfter lacks.
            Assert.Equal(12, copy.Width);
        }

        [Fact]
        public void SerialiseWritesIntoTheCallersArrayWhenItHasRoom()
        {
            var bytes = new byte[1024];
            var original = bytes;

            NewSerialiser().Serialise(new Inner { Value = 3 }, ref bytes, out var written);

            // 1024 bytes leave room for one Inner, so the same array comes back and written stays
            // within it.
            Assert.Same(original, bytes);
            Assert.InRange(written, 1, 1024);
        }

        [Fact]
        public void SerialiseRefusesAByteArrayShorterThanFive()
        {
            var bytes = new byte[4];

            // Throws matches the exact type, so this must be a plain Exception, not a subclass.
            var error = Assert.Throws<Exception>(() => NewSerialiser().Serialise(new Inner(), ref bytes, out _));

            Assert.Equal("Bytes needs to be at least size five.", error.Message);
        }
    }
}
