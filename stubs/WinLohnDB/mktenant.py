#!/usr/bin/env python3
# Part of the WinLohnDB stand-in: builds a tenant folder of plain record files, as the stand-in
# library reads them, from a readable text file.
#   [pl_00013.dat]                      a data file
#   key:i eintritt:i austritt:i         its fields: i int32, h int16, d double, sN string of N bytes,
#                                       v variable text after the fixed part (last field only)
#   1|20100301|0                        one record, fields separated by "|"
# Lines starting with "#" are comments. Usage: mktenant.py TENANT.txt OUTDIR
import os
import struct
import sys


def write_file(path, fields, records):
    fmt = "<" + "".join(t if t[0] != "s" else t[1:] + "s" for _, t in fields if t != "v")
    fixlen = struct.calcsize(fmt)
    with open(path, "wb") as out:
        out.write(struct.pack("<i", fixlen))
        for values in records:
            packed, var = [], b""
            for (name, t), value in zip(fields, values):
                if t == "v":
                    var = value.encode("utf-8") + b"\0"
                elif t[0] == "s":
                    packed.append(value.encode("utf-8")[: int(t[1:]) - 1])
                elif t == "d":
                    packed.append(float(value or 0))
                else:
                    packed.append(int(value or 0))
            data = struct.pack(fmt, *packed) + var
            out.write(struct.pack("<i", len(data)) + data)


def main(source, outdir):
    os.makedirs(outdir, exist_ok=True)
    tables, name = {}, None
    with open(source, encoding="utf-8") as f:
        for line in f:
            line = line.rstrip("\n")
            if not line.strip() or line.startswith("#"):
                continue
            if line.startswith("["):
                name = line.strip("[]")
                tables[name] = [None, []]
            elif tables[name][0] is None:
                tables[name][0] = [tuple(field.split(":")) for field in line.split()]
            else:
                tables[name][1].append([v.strip() for v in line.split("|")])
    for name, (fields, records) in tables.items():
        write_file(os.path.join(outdir, name), fields, records)


if __name__ == "__main__":
    main(sys.argv[1], sys.argv[2])
