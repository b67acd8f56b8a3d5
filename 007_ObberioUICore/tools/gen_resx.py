#!/usr/bin/env python3
# Builds the neutral Resx/Resources.resx and Resx/Resources.Keys.cs from the designer files:
# every key the Resources class reads, plus the Resources.X names callers read that the class lacks.
# A key's value is the English text of a "Looks up a localized string similar to" comment given
# for it in any designer chunk (see below for a chunk's copied text), else the key itself.
import glob, os, re
from xml.sax.saxutils import escape, unescape

root = os.path.dirname(os.path.dirname(os.path.abspath(__file__)))
resx = os.path.join(root, 'src', 'Resx')
repo = os.path.dirname(root)
NOT_KEYS = {'ResourceManager', 'Culture', 'TryGetValue', 'ContainsKey', 'Add', 'GetIdentifier',
            'MergedDictionaries', 'Remove', 'Keys', 'Values', 'Count', 'Clear', 'Source'}

def read(p):
    return open(p, encoding='utf-8-sig').read()

# English words: those of the code's own comments (outside Resx) and of the key names.
vocab = set()
for p in glob.glob(os.path.join(repo, '00*', 'src', '**', '*.cs'), recursive=True):
    if os.sep + 'Resx' + os.sep in p:
        continue
    for c in re.findall(r'//+(.*)', read(p)):
        vocab.update(w.lower() for w in re.findall(r"[A-Za-z]+", c))

def english(text):
    if any(ord(ch) > 127 for ch in text):
        return False
    words = [w.lower() for w in re.findall(r"[A-Za-z]+", text)]
    return bool(words) and sum(w in vocab for w in words) >= 0.8 * len(words)

# Keys of the neutral class, in chunk order.
chunks = ['Resources.Designer.cs'] + ['Resources.%d.Designer.cs' % i for i in range(2, 8)]
props, keys = [], []
for c in chunks:
    for prop, key in re.findall(r'static string (\w+)\s*\{\s*get\s*\{\s*return ResourceManager\.GetString\("([^"]+)"', read(os.path.join(resx, c))):
        props.append(prop)
        keys.append(key)

# Names callers read as Resources.X.
used = []
for p in glob.glob(os.path.join(repo, '00[78]_*', 'src', '**', '*.*'), recursive=True):
    if os.sep + 'Resx' + os.sep in p or not p.endswith(('.cs', '.xaml')):
        continue
    for name in re.findall(r'\b(?:App)?Resources\.([A-Z]\w*)', read(p)):
        if name not in NOT_KEYS and name not in used:
            used.append(name)
# Keys read by a name built at run time: ValidationExtensions' "Validation_" plus a name of 006's Validation enum.
used += ['Validation_' + n for n in re.findall(r'^\s*(\w+),?\s*$', read(os.path.join(repo, '006_ObberioUI', 'src', 'Validation.cs')), re.M)]
missing = sorted(n for n in used if n not in props)
for n in missing:
    vocab.update(w.lower() for w in re.findall(r'[A-Z][a-z]+', n))
for k in keys:
    vocab.update(w.lower() for w in re.findall(r'[A-Z][a-z]+', k))

# English comment texts by key, from every designer chunk. A chunk that gives two keys in a row one
# text may have given one of them the other's: that text is taken only where no other chunk gives the
# key one, nor a French or Polish designer's comment (worded in its language, it quotes the same text).
texts, copied, worded = {}, {}, {}
for p in sorted(glob.glob(os.path.join(resx, '*.cs'))):
    pairs = []
    for lead, text, key in re.findall(r'(Looks up a localized string similar to|Recherche une chaîne localisée semblable à|Powiązane z ciągiem wyszukiwania czegoś podobnego do) (.*?)\n\s*/// </summary>\s*\n\s*[\w ]*static string \w+\s*\{\s*get\s*\{\s*return ResourceManager\.GetString\("([^"]+)"', read(p), re.S):
        text = re.sub(r'\n\s*///', '\n', text).strip()
        if text.endswith('.'):
            text = text[:-1]  # the generator ends every comment with a full stop
        pairs.append((lead, text, key))
    for i, (lead, text, key) in enumerate(pairs):
        if not english(text):
            continue
        # The comment is XML: its text is unescaped here and escaped once when written.
        value = unescape(text, {'&apos;': "'", '&quot;': '"'})
        if not lead.startswith('Looks'):
            worded.setdefault(key, value)
        elif text in (pairs[i - 1][1] if i else None, pairs[i + 1][1] if i + 1 < len(pairs) else None):
            copied.setdefault(key, value)
        else:
            texts.setdefault(key, value)
for key, value in copied.items():
    texts.setdefault(key, worded.get(key, value))

with open(os.path.join(resx, 'Resources.resx'), 'w', encoding='utf-8') as f:
    f.write('<?xml version="1.0" encoding="utf-8"?>\n<root>\n'
            '  <resheader name="resmimetype"><value>text/microsoft-resx</value></resheader>\n'
            '  <resheader name="version"><value>2.0</value></resheader>\n'
            '  <resheader name="reader"><value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>\n'
            '  <resheader name="writer"><value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>\n')
    for k in keys + missing:
        f.write('  <data name="%s" xml:space="preserve"><value>%s</value></data>\n' % (escape(k, {'"': '&quot;'}), escape(texts.get(k, k))))
    f.write('</root>\n')

with open(os.path.join(resx, 'Resources.Keys.cs'), 'w', encoding='utf-8') as f:
    f.write('// Generated by tools/gen_resx.py: the Resources names callers read that the designer chunks lack.\n'
            'namespace Obberio.UI.Core.Resx {\n    public partial class Resources {\n')
    for n in missing:
        f.write('        \n        public static string %s {\n            get {\n                return ResourceManager.GetString("%s", resourceCulture);\n            }\n        }\n' % (n, n))
    f.write('    }\n}\n')
print(len(keys), 'keys,', len(missing), 'added,', sum(k in texts for k in keys + missing), 'with English text')
