#!/usr/bin/env python3
"""Stand-in for the ilcat.py coordinate conversion script that IlcatGUI runs.

It offers only what the form calls, and converts for real through pyproj (Debian's python3-pyproj).
  ilcat.py -l | --version
  ilcat.py coord -c=Y,X [options]
  ilcat.py file -f PATH [--noids] [--stdout] [options]
Options: -i/-o SYSTEM, -iu/-ou UNITS, -w (positive westing), -v (verbose), -p N (decimal precision
of the unit conversions), -r N (decimal places printed). Errors go to stderr with a non-zero exit.
"""
import argparse
import decimal
import os
import sys

from pyproj import Transformer
from pyproj.exceptions import ProjError

VERSION = "ilcat.py stand-in 1.0"
LAT_LONG = "NAD83_2011_Lat_Long"
SYSTEMS = {LAT_LONG: 6318, "NAD83_2011_UTM_15N": 6344, "NAD83_2011_UTM_16N": 6345}
# Metres in one unit, as a fraction, so that -p governs the division.
UNITS = {"meters": (1, 1), "intlft": (3048, 10000), "ussurveyft": (1200, 3937)}

parser = argparse.ArgumentParser(prog="ilcat.py", description="Converts coordinates between systems.")
parser.add_argument("mode", nargs="?", choices=["coord", "file"])
parser.add_argument("-l", action="store_true", help="list the coordinate systems")
parser.add_argument("--version", action="version", version=VERSION)
parser.add_argument("-c", help="one point as Y,X (Lat,Lon for a lat/long system)")
parser.add_argument("-f", help="a text file of points, one a line as ID,Y,X (Y,X with --noids)")
parser.add_argument("-i", choices=SYSTEMS, help="input system")
parser.add_argument("-o", choices=SYSTEMS, help="output system")
parser.add_argument("-iu", choices=UNITS, default="meters", help="input units")
parser.add_argument("-ou", choices=list(UNITS) + ["all"], default="meters", help="output units")
parser.add_argument("-w", action="store_true", help="longitudes are positive west")
parser.add_argument("-v", action="store_true", help="print the systems and units first")
parser.add_argument("--noids", action="store_true", help="the file's lines have no ID")
parser.add_argument("-p", type=int, default=28, help="decimal precision of the calculations")
parser.add_argument("-r", type=int, default=8, help="decimal places printed")
parser.add_argument("--stdout", action="store_true", help="print the file's results instead of writing them")


def number(text):
    try:
        return decimal.Decimal(text.strip())
    except decimal.InvalidOperation:
        raise ValueError(f"not a number: '{text.strip()}'") from None


def rounded(value, places):
    # Rounding never needs more digits than it keeps, whatever -p is.
    exact = decimal.Context(prec=decimal.MAX_PREC)
    return format(value.quantize(decimal.Decimal(1).scaleb(-places), context=exact), "f")


def convert(args, transformer, y_text, x_text):
    """Returns the point as (units, Y, X) texts, once for each output unit."""
    y, x = number(y_text), number(x_text)
    if args.i == LAT_LONG:
        east, north = (-x if args.w else x), y
    else:
        num, den = UNITS[args.iu]
        east, north = x * num / den, y * num / den
    east, north = (decimal.Decimal(repr(v)) for v in
                   transformer.transform(float(east), float(north), errcheck=True))
    if args.o == LAT_LONG:
        return [("degrees", rounded(north, args.r), rounded(-east if args.w else east, args.r))]
    results = []
    for units in (UNITS if args.ou == "all" else [args.ou]):
        num, den = UNITS[units]
        results.append((units, rounded(north * den / num, args.r), rounded(east * den / num, args.r)))
    return results


def main():
    args = parser.parse_args()
    if args.l:
        print("\n".join(SYSTEMS))
        return
    if args.mode is None or args.i is None or args.o is None:
        parser.error("a mode (coord or file), -i and -o are needed")
    decimal.getcontext().prec = args.p
    transformer = Transformer.from_crs(SYSTEMS[args.i], SYSTEMS[args.o], always_xy=True)
    # With --stdout every printed line is a result that the caller saves.
    if args.v and not args.stdout:
        print(f"Input: {args.i}" + ("" if args.i == LAT_LONG else f" ({args.iu})"))
        print(f"Output: {args.o}" + ("" if args.o == LAT_LONG else f" ({args.ou})"))

    if args.mode == "coord":
        fields = (args.c or "").split(",")
        if len(fields) != 2:
            raise ValueError(f"-c takes Y,X, not '{args.c}'")
        for units, y, x in convert(args, transformer, *fields):
            print(f"{y},{x}" + (f" {units}" if args.ou == "all" else ""))
        return

    with open(args.f) as points:
        lines = [line.strip() for line in points if line.strip()]
    out = []
    for count, line in enumerate(lines, 1):
        fields = line.split(",")
        if len(fields) != (2 if args.noids else 3):
            raise ValueError(f"line {count} is not {'Y,X' if args.noids else 'ID,Y,X'}: '{line}'")
        for _, y, x in convert(args, transformer, fields[-2], fields[-1]):
            out.append(",".join(fields[:-2] + [y, x]))
    if args.stdout:
        print("\n".join(out))
        return
    # The same name that the form proposes: the first two dot-separated parts of the input's name.
    parts = os.path.basename(args.f).split(".")
    name = parts[0] + "_ilcat_output" + ("." + parts[1] if len(parts) > 1 else "")
    with open(os.path.join(os.path.dirname(args.f), name), "w") as result:
        result.write("\n".join(out) + "\n")


if __name__ == "__main__":
    try:
        main()
    except (ValueError, OSError, ProjError) as err:
        sys.exit(f"ilcat.py: {err}")
